using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Info_18_015_PRF_2011 Class. Provides value description information for the Profile ID (PRF), Type-18, Field-15 field.
    /// </summary>
    public class Info_18_015_PRF_2011 : ValueDescriptions
    {
        /// <summary>
        /// CharFormat
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // The value must be 1 to 64 characters long and may hold any Unicode character.
            get { return new CharacterConstraints(1, 64, new Unicode()); }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            // Every profile entry must carry a profile ID.
            get { return eCondition.Mandatory; }
        }

        /// <summary>
        /// ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get { return "Profile ID"; }
        }

        /// <summary>
        /// FieldNumber
        /// </summary>
        public override uint FieldNumber
        {
            get { return 15; }
        }

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "PRF"; }
        }

        /// <summary>
        /// RecordType
        /// </summary>
        public override uint RecordType
        {
            get { return 18; }
        }

        /// <summary>
        /// ValueConstraints
        /// </summary>
        /// <returns>Returns the value constraints for this field.</returns>
        public override ValueConstraints ValueConstraints
        {
            // Opaque means the ID is checked only for length and character set; uniqueness is not
            // tested here.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
