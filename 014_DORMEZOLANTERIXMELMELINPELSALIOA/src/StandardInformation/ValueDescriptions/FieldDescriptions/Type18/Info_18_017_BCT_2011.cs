namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// Its character and value rules are identical to those of BCA, BCG and BCC. A change to one of
    /// the four leaves them out of step.
    /// </summary>
    public class Info_18_017_BCT_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // One or two digits; an empty value fails the minimum of 1.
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
                // Zero fails GreaterThan, so "1" is the smallest accepted value and "99" the
                // largest.
                return new StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Enumerations.eValueType.PositiveInteger,
                                new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.GreaterThan(
                                    "0"));
            }
        }

        public override string Mnemonic
        {
            get { return "BCT"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Enumerations.eCondition
                                CondCode
        {
            // Mandatory, like the other three base composition lengths.
            get { return Enumerations.eCondition.Mandatory; }
        }

        public override string
                                ContentDescription
        {
            get { return "Base Composition T Length"; }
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
