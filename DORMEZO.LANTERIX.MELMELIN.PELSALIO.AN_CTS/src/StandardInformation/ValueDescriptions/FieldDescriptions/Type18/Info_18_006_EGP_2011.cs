/*
 * Describes field 6 of record type 18 as the optional "EGP" item, Ethnic Group. It is free text of
 * 1 to 50 Unicode characters. The value test is Opaque rather than a list or a range. The getters
 * build new constraint objects on each read and return fixed labels.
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
    /// EGP - Ethnic Group
    /// </summary>
    public class Info_18_006_EGP_2011
        : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Defines attributes for the Character Format as appropriate.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // A new CharacterConstraints is built on every read of the property.
            get
            {
                // Between 1 and 50 characters of the Unicode type are allowed. For example, a
                // 51-character string exceeds maxLength, and the minimum of 1 rules out a
                // zero-length value.
                return new CharacterConstraints(
                    minLength: 1,
                    maxLength: 50,
                    charType: new Unicode());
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
                // The value type is String, and Opaque stands where other classes in this set pass
                // MemberOf or InclusiveRange. Length and character type are the only rules this
                // class states.
                return new ValueConstraints(
                                valueType: eValueType.String,
                                valueTest: new Opaque());   // No list provided.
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
                return ("EGP");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Optional, like most of the field 6 items in this record type.
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Content Description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return ("Ethnic Group");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Shared with the other field 6 items in record type 18, so the mnemonic "EGP" is
                // what separates this one.
                return (6);
            }
        }

        /// <summary>
        /// Record Type
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return (18);
            }
        }

        #endregion
    }
}
