namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    /// <summary>
    /// Redaction authority organization name in field 11.021, Dependent.
    /// </summary>
    public class Info_11_021_RDA_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // Allows 1 to 300 Unicode characters, the longest bounded text among these Type 11
            // descriptions.
            get { return new CharacterConstraints.CharacterConstraints(1, 300U, new CharacterConstraints.CharacterTypes.Unicode()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Opaque()); }
        }

        public override string Mnemonic
        {
            get { return "RDA"; }
        }

        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Redaction Authority Organization Name"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 21; }
        }
    }
}
