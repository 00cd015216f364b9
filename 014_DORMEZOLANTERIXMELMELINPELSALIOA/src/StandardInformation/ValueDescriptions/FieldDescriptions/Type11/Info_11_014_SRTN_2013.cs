namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    /// <summary>
    /// Sampling rate of field 11.014, Optional.
    /// </summary>
    public class Info_11_014_SRTN_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints.CharacterConstraints(1, 9U, new CharacterConstraints.CharacterTypes.Numeric()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Range is 0 to 100000000 inclusive. The upper bound has nine digits, exactly the
            // nine-character limit above, so raising it needs the length raised too.
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.NonNegativeInteger, new ValueConstraints.ValueTests.InclusiveRange("0", "100000000", false, false)); }
        }

        public override string Mnemonic
        {
            get { return "SRTN"; }
        }

        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Sampling Rate Number"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 14; }
        }
    }
}
