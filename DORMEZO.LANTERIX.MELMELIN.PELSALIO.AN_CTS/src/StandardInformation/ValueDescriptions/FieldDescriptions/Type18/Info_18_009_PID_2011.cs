/*
 * Describes field 9 of record type 18 as the mandatory "PID" item, Pedigree ID. It is a string of
 * 1 to 24 Unicode characters with an Opaque value test. It has the same format as SID. The getters
 * build new constraint objects on each read and return constants for the labels and numbers.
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
    /// PID - Pedigree ID
    /// </summary>
    public class Info_18_009_PID_2011
        : ValueDescriptions
    {
        #region Character Format

        /// <summary>
        /// Defines attributes for the Character Format as appropriate.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Each access returns a newly built CharacterConstraints.
            get
            {
                // Between 1 and 24 Unicode characters, the same limits SID uses. For example, a
                // 25-character identifier exceeds maxLength.
                return new CharacterConstraints(
                    minLength: 1,
                    maxLength: 24,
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
                // The value type is String and the test is Opaque, so length and character type
                // are the only rules this class states.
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
                return ("PID");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Mandatory, like PMI, PMS and SID, while FID and MID in the same field number are
                // Optional.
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
                return ("Pedigree ID");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Field 9 is shared with FID, MID, PMI, PMS and SID.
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
                // Combined with FieldNumber 9, this gives the pair 18 and 9 that the class name
                // also carries.
                return (18);
            }
        }

        #endregion
    }
}
