/*
 * Describes field 9 of record type 18 as the mandatory "PMI" item, Pedigree Member ID. It allows 1
 * to 6 Unicode characters with an Opaque value test. It differs from PID and SID in format only by
 * its shorter maximum length. The getters create new constraint objects on each access and return
 * fixed labels.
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
    /// PMI - Pedigree Member ID
    /// </summary>
    public class Info_18_009_PMI_2011
        : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Defines attributes for the Character Format as appropriate.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // A new CharacterConstraints instance is built on every read.
            get
            {
                // The value may be 1 to 6 Unicode characters, shorter than the 24 allowed for PID
                // and SID. For example, a 7-character member ID exceeds maxLength.
                return new CharacterConstraints(
                    minLength: 1,
                    maxLength: 6,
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
                // The value type is String and the test is Opaque, so no list or range restricts
                // the content beyond length and character type.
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
                return ("PMI");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Mandatory, the same as PID, PMS and SID.
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Content Description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return ("Pedigree Member ID");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 9 is shared with five other classes here, and the mnemonic "PMI" is what
                // distinguishes this one.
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
                // Together with FieldNumber 9, this gives the pair 18 and 9 that the class name
                // also carries.
                return (18);
            }
        }

        #endregion
    }
}
