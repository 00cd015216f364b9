namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    /// <summary>
    /// Comment subfield of field 11.021. It is Optional, like the 11.012 comment, whereas the
    /// 11.013 and 11.014 comments are Dependent. Null is passed as the maximum length, leaving only
    /// the one-character minimum.
    /// </summary>
    public class Info_11_021_COM_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints.CharacterConstraints(1, null, new CharacterConstraints.CharacterTypes.Unicode()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Opaque()); }
        }

        public override string Mnemonic { get { return "COM"; } }

        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Optional; } }

        public override string ContentDescription { get { return "Comment"; } }

        public override uint RecordType { get { return 11; } }

        public override uint FieldNumber { get { return 21; } }
    }
}
