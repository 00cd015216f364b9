/*
 * Describes field 8 of record type 18 as the "VRS" item, Validated Relationship. Its value is one
 * digit checked against the bounds "1" and "8", and its condition code is Dependent. It mirrors
 * COPR except for the upper bound, the labels and the field number. The getters create new
 * constraint objects on each access.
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
    /// VRS - Validated Relationship
    /// Enumerated Item
    /// </summary>
    public class Info_18_008_VRS_2011
        : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Defines attributes for the Character Format as appropriate.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // A fresh CharacterConstraints is returned on every access.
            get
            {
                // One Numeric character is allowed, so any value of two or more digits fails
                // before the range test.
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
                // The value type is PositiveInteger and the bounds "1" and "8" are passed as
                // strings, one above COPR's upper bound of "7". The two false flags are the same
                // as in COPR. For example, "0" and "9" are single digits outside 1 to 8.
                return new ValueConstraints(
                                valueType: eValueType.PositiveInteger,
                                valueTest: new InclusiveRange("1",
                                                              "8",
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
                return ("VRS");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Dependent, matching COPR.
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
                return ("Validated Relationship");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 8 appears only in this class within the set shown.
                return (8);
            }
        }

        /// <summary>
        /// Record Type
        /// </summary>
        public override uint RecordType
        {
            get
            {
                // Together with FieldNumber 8, this gives the pair 18 and 8 that the class name
                // also carries.
                return (18);
            }
        }

        #endregion
    }
}
