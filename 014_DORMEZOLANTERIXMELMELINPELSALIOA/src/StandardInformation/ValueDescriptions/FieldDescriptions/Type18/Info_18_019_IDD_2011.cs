namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// Has the longest text limit among the field 19 entries, at up to 200 Unicode characters.
    /// </summary>
    public class Info_18_019_IDD_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // The minimum of 1 rejects an empty descriptor, and 200 is the upper bound.
                return new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(
                                1,
                                200,
                                new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Unicode());
            }
        }

        public override StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                // Opaque String test, the same as EIR and EST.
                return new StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Enumerations.eValueType.String,
                                new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.Opaque());
            }
        }

        /// <summary>
        /// Mnemonic is the key that separates this class from the other field 19 entries.
        /// </summary>
        public override string Mnemonic
        {
            get { return "IDD"; }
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
            get { return "Image Data Descriptor"; }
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
