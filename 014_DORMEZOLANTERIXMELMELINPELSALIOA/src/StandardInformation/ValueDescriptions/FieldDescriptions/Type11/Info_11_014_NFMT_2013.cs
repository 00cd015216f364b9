namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    /// <summary>
    /// Numeric format of field 11.014. It is Optional and takes one to five alphanumeric
    /// characters.
    /// </summary>
    public class Info_11_014_NFMT_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints.CharacterConstraints(1, 5U, new CharacterConstraints.CharacterTypes.Alphanumeric()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // The pattern and its description come from RegExTests, whose members spell the
                // code NMFT rather than NFMT, so search by that spelling. A new RegExTests is
                // built on every read of this property.
                var regexTestObj = new Tests.RegExTests();

                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.PositiveInteger, new ValueConstraints.ValueTests.RegEx(regexTestObj.regex_11_014_NMFT, desc: regexTestObj.desc_11_014_NMFT));
            }
        }

        public override string Mnemonic
        {
            get { return "NFMT"; }
        }

        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Numeric Format"; }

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
