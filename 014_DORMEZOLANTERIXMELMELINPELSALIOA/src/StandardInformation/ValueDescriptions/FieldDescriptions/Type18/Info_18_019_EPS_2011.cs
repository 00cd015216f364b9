namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// Same character and value rules as ELPD. The differences are the mnemonic, the description
    /// and the Optional condition.
    /// </summary>
    public class Info_18_019_EPS_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Base64 only, using the single-count form of the constructor as in ELPD.
                return new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(
                                2,
                                new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Base64());
            }
        }

        public override StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                return new StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Enumerations.eValueType.String,
                                new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.Opaque());
            }
        }

        public override string Mnemonic
        {
            get { return "EPS"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Enumerations.eCondition
                                CondCode
        {
            // The only Optional entry among the five field 19 classes.
            get { return Enumerations.eCondition.Optional; }
        }

        public override string
                                ContentDescription
        {
            get { return "Electropherogram Screenshot"; }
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
