/*
 * Describes field 19 of record type 18 under the mnemonic EIR. It supplies a Unicode character
 * format, a string value checked with an Opaque test, a mandatory condition, a description and the
 * field and record numbers. No state is held: each override returns a value fixed in code, and the
 * two constraint getters build new objects on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Field 19 is also reported by the ELPD and IDD descriptions; the three differ in character
    /// type and in the numbers passed to CharFormat.
    /// </summary>
    public class Info_18_019_EIR_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Unicode is the character type here, with 1 and 8 passed ahead of it; a fresh
                // object is created per read.
                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(
                                1,
                                8,
                                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Unicode());
            }
        }

        public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                // The value is typed as String and given an Opaque test rather than a range or
                // member list.
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Library_AN.Values.eValueType.String,
                                new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Opaque());
            }
        }

        public override string Mnemonic
        {
            // Distinguishes this description from the other two field-19 descriptions.
            get { return "EIR"; }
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
            get { return "Electropherogram Image Reference"; }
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
