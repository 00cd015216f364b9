/*
 * Describes record 98, field 900 under mnemonic IID: a mandatory string of printable ASCII
 * characters whose value is checked by a Complex rule. The class is stateless; each property
 * returns a constant or a newly built object.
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

    public class Info_98_900_IID_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // 12 is passed with null where most fields here give two numbers; this is the only
            // AsciiPrintable character type in this set.
            get { return new CharacterConstraints(12, null, new AsciiPrintable()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Complex is also the value rule for DCD; no other test is attached here.
            get { return new ValueConstraints(eValueType.String, new Complex()); }
        }

        public override string Mnemonic
        {
            get { return "IID"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Information Identifier"; }
        }

        public override uint FieldNumber
        {
            get { return 900; }
        }

        public override uint RecordType
        {
            get { return 98; }
        }
    }
}
