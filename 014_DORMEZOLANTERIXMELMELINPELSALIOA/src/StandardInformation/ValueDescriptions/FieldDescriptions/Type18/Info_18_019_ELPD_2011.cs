namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// Electropherogram data is carried as Base64 text, unlike the Unicode reference, storage type
    /// and descriptor entries of the same field.
    /// </summary>
    public class Info_18_019_ELPD_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Only one count is passed here with the Base64 character type, rather than the
                // minimum and maximum pair used by the text fields.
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
            get { return "ELPD"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Enumerations.eCondition
                                CondCode
        {
            // Mandatory, whereas the screenshot entry EPS is Optional.
            get { return Enumerations.eCondition.Mandatory; }
        }

        public override string
                                ContentDescription
        {
            get { return "Electropherogram Data"; }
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
