/*
 * Describes record 98, field 900 under mnemonic OLD: an optional Unicode string with an Opaque
 * value rule. Its character and value rules match RIIT of record 22, with 1 and null passed to
 * CharacterConstraints.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type98
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_98_900_OLD_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // null takes the place that AGT and EVR fill with 200; a new object is created on each
            // read.
            get { return new CharacterConstraints(1, null, new Unicode()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }

        public override string Mnemonic
        {
            get { return "OLD"; }
        }

        public override eCondition CondCode
        {
            // Optional, like EVR; AGT, EVT and IID under field 900 are mandatory.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Old Reference"; }
        }

        public override uint FieldNumber
        {
            // Shares field number 900 with four other record 98 descriptions here.
            get { return 900; }
        }

        public override uint RecordType
        {
            get { return 98; }
        }
    }
}
