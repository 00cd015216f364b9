namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// Ladder counterpart of EST, with up to 4 Unicode characters and an Opaque String test.
    /// </summary>
    public class Info_18_023_LST_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Empty fails the minimum of 1, and a five-character value fails the maximum of 4.
                return new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(
                                1,
                                4,
                                new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Unicode());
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
            get { return "LST"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Enumerations.eCondition
                                CondCode
        {
            // Mandatory, as are the other two field 23 entries.
            get { return Enumerations.eCondition.Mandatory; }
        }

        public override string
                                ContentDescription
        {
            get { return "Ladder Storage Type"; }
        }

        public override uint
                                FieldNumber
        {
            get { return 23; }
        }

        public override uint
                                RecordType
        {
            get { return 18; }
        }

        #endregion Informational Members
    }
}
