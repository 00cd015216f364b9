/*
 * Describes field 19 of record type 18 under the mnemonic ELPD. It supplies a Base64 character
 * format, a string value checked with an Opaque test, a mandatory condition, a description and the
 * field and record numbers. The overrides keep no state, and the constraint objects are
 * constructed again on each read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Shares field 19 with EIR and IDD but is the only description here to use the Base64
    /// character type.
    /// </summary>
    public class Info_18_019_ELPD_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Here 2 comes first and null takes the second position, where every other
                // description shown passes a number; Base64 is the character type.
                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(
                                2, null,
                                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Base64());
            }
        }

        public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                // String type with an Opaque test, the same value rule as EIR and IDD.
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Library_AN.Values.eValueType.String,
                                new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Opaque());
            }
        }

        public override string Mnemonic
        {
            // The mnemonic is the member that separates this class from the other field-19
            // descriptions.
            get { return "ELPD"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Library_AN.Enumerations.eCondition
                                CondCode
        {
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }

        public override string
                                ContentDescription
        {
            get { return "Electropherogram Data"; }
        }

        public override uint
                                FieldNumber
        {
            get { return 19; }
        }

        public override uint
                                RecordType
        {
            get { return 18; }
        }

        #endregion Informational Members
    }
}
