/*
 * Describes field 7 of record type 18 as the "COPR" item, Claimed or Purported Relationship. Its
 * value is one digit checked against the bounds "1" and "7", and its condition code is Dependent.
 * It uses a range test where several other classes in this set use a value list. The getters
 * return new constraint objects on each read and constants for the labels and numbers.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// COPR - Claimed or Purported Relationship
    /// Enumerated Item
    /// </summary>
    public class Info_18_007_COPR_2011
        : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Defines attributes for the Character Format as appropriate.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Each read builds a new CharacterConstraints instance.
            get
            {
                // Exactly one Numeric character is allowed, so the range below never sees more
                // than one digit.
                return new CharacterConstraints(
                    minLength: 1,
                    maxLength: 1,
                    charType: new Numeric());
            }
        }

        #endregion


        #region Value Constraints

        /// <summary>
        /// Defines attributes for the Value Constraints as appropriate.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value type is PositiveInteger and InclusiveRange receives the bounds as
                // strings "1" and "7". The two false arguments are passed as they stand. For
                // example, "0", "8" and "9" pass the one-digit format but lie outside the bounds 1
                // to 7.
                return new ValueConstraints(
                                valueType: eValueType.PositiveInteger,
                                valueTest: new InclusiveRange("1",
                                                              "7",
                                                              false,
                                                              false));
            }
        }

        #endregion


        #region Descriptive Items

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return ("COPR");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Dependent, the same code VRS returns for its relationship field.
                return eCondition.Dependent;
            }
        }

        /// <summary>
        /// Content Description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return ("Claimed or Purported Relationship");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 7 appears only in this class within the set shown.
                return (7);
            }
        }

        /// <summary>
        /// Record Type
        /// </summary>
        public override uint RecordType
        {
            get
            {
                // Combined with FieldNumber 7, this gives the pair 18 and 7 that the class name
                // also carries.
                return (18);
            }
        }

        #endregion
    }
}
