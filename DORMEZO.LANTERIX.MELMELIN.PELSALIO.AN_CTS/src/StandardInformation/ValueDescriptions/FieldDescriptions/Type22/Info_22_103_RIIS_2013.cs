/*
 * Describes record 22, field 103 under mnemonic RIIS: an optional Unicode string of 1 to 50
 * characters with an Opaque value rule. Unlike the other record 22 descriptions here, it takes its
 * enumerations, constraint types and value tests from AN_CTS namespaces rather than Library_AN.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_22_103_RIIS_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // 50 is passed where RIIT passes null, even though both share record 22, field 103.
            get { return new CharacterConstraints(1, 50, new Unicode()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }

        public override string Mnemonic
        {
            get { return "RIIS"; }
        }

        public override eCondition CondCode
        {
            // Optional, like RIIT; RIS for the same field is mandatory.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Radiograph Image in Series Text"; }
        }

        public override uint RecordType
        {
            get { return 22; }
        }

        public override uint FieldNumber
        {
            get { return 103; }
        }
    }
}
