namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// Ladder counterpart of IDD in field 23, with up to 200 Unicode characters.
    /// </summary>
    public class Info_18_023_LDD_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // The minimum of 1 rejects an empty descriptor, and 200 is the upper bound, as in
                // IDD.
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
                // Opaque String test, matching LIR and LST.
                return new StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Enumerations.eValueType.String,
                                new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.Opaque());
            }
        }

        public override string Mnemonic
        {
            get { return "LDD"; }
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
            get { return "Ladder Image Data Descriptor"; }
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
