namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// Genotype numerical weight, a decimal from 0 to 1 inclusive.
    /// </summary>
    public class Info_18_021_GNW_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Only the period is allowed beside digits, so a sign or exponent such as "-0" or
                // "1e-1" fails the character check.
                byte[]      allowedSpecialChars = new byte[]
                            {
                                (byte) '.'
                            };


                // The limit of 1 to 5 characters bounds the precision. "0.125" (5 chars) fits, but
                // "0.1234" (6 chars) fails on length even though it is in range.
                return new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(
                                1,
                                5,
                                new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.
                                    NumericSpecial(
                                    allowedSpecialChars));
            }
        }

        public override StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                // Both ends are included, so "0" and "1" are accepted and "1.01" fails the range.
                return new StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Enumerations.eValueType.Decimal,
                                new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.InclusiveRange(
                                    "0",
                                    "1"));
            }
        }

        public override string Mnemonic
        {
            get { return "GNW"; }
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
            get { return "Genotype Numerical Weight"; }
        }

        public override uint
                                FieldNumber
        {
            get { return 21; }
        }

        public override uint
                                RecordType
        {
            get { return 18; }
        }

        #endregion Informational Members
    }
}
