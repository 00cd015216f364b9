/*
 * Describes field 19 of record type 18 under the mnemonic IDD. It gives the library a Unicode
 * character format, a string value checked with an Opaque test, a mandatory condition, a
 * description and the field and record numbers. Nothing is stored; each getter returns or builds
 * its value when read, so calls need no set order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// One of three field-19 descriptions; it matches EIR except for the numbers passed to
    /// CharFormat, the mnemonic and the description.
    /// </summary>
    public class Info_18_019_IDD_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // 1 and 200 are passed ahead of the Unicode character type, against 1 and 8 for
                // EIR; a new object is made on each read.
                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(
                                1,
                                200,
                                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Unicode());
            }
        }

        public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                // String values with an Opaque test; no range or member list applies.
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Library_AN.Values.eValueType.String,
                                new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Opaque());
            }
        }

        public override string Mnemonic
        {
            // Marks this class apart from EIR and ELPD, which share field 19.
            get { return "IDD"; }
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
            get { return "Image Data Descriptor"; }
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
