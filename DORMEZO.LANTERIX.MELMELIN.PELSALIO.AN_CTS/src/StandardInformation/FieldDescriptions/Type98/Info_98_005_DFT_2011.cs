/*
 * Describes record 98, field 5 under mnemonic DFT: a mandatory Unicode string of 1 to 20
 * characters with an Opaque value rule. Getters return constants or new objects, so there is no
 * shared state and no call order to keep.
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

    public class Info_98_005_DFT_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Same Unicode type as AGT and EVR but with 20 instead of 200 as the upper number, the
            // tightest limit among the Unicode fields of record 98 here.
            get { return new CharacterConstraints(1, 20, new Unicode()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }

        public override string Mnemonic
        {
            get { return "DFT"; }
        }

        public override eCondition CondCode
        {
            // Mandatory, like DFO and DCD in the same record.
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "IA Data Format Type"; }
        }

        public override uint RecordType
        {
            get { return 98; }
        }

        public override uint FieldNumber
        {
            get { return 5; }
        }
    }
}
