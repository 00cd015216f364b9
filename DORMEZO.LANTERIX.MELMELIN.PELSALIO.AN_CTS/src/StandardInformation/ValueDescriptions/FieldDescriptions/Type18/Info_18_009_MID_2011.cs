/*
 * Describes field 9 of record type 18 as the optional "MID" item, Mother Identifier. Its value is
 * 1 to 3 numeric characters typed as String with an Opaque test. Its format and value rules are
 * the same as FID's, and only the labels differ. The getters return new constraint objects on each
 * access.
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
    /// MID - Mother Identifier
    /// </summary>
    public class Info_18_009_MID_2011
         : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Defines attributes for the Character Format as appropriate.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // A new CharacterConstraints object is created each time the getter runs.
            get
            {
                // From 1 to 3 Numeric characters. For example, "45" fits, "A1" is not numeric, and
                // "9999" is one character too long.
                return new CharacterConstraints(
                    minLength: 1,
                    maxLength: 3,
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
                // The value type is String rather than an integer type, so digit-only content
                // comes from the Numeric character type and not from any value test here.
                return new ValueConstraints(
                                valueType: eValueType.String,
                                valueTest: new Opaque()); // No list provided.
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
                return ("MID");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Optional, as with FID, while PID, PMI, PMS and SID return Mandatory.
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
                return ("Mother Identifier");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 9 is shared with five other classes in this set, so the mnemonic "MID"
                // identifies this item.
                return (9);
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
