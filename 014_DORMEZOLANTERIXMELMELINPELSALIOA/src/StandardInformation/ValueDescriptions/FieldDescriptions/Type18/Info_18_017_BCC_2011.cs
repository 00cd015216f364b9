namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// Has the same rules as the other field 17 classes. FieldNumber and RecordType match theirs,
    /// so Mnemonic "BCC" is the only key that tells this entry apart.
    /// </summary>
    public class Info_18_017_BCC_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Length is 1 to 2 digits, so a three-digit value such as "100" fails here before
                // any value test.
                return new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(
                                1,
                                2,
                                new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Numeric());
            }
        }

        public override StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                // Accepted values are 1 through 99, because the type is PositiveInteger and the
                // test excludes 0.
                return new StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Enumerations.eValueType.PositiveInteger,
                                new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.GreaterThan(
                                    "0"));
            }
        }

        public override string Mnemonic
        {
            get { return "BCC"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Enumerations.eCondition
                                CondCode
        {
            get { return Enumerations.eCondition.Mandatory; }
        }

        public override string
                                ContentDescription
        {
            get { return "Base Composition C Length"; }
        }

        public override uint
                                FieldNumber
        {
            get { return 17; }
        }

        public override uint
                                RecordType
        {
            get { return 18; }
        }

        #endregion Informational Members
    }
}
