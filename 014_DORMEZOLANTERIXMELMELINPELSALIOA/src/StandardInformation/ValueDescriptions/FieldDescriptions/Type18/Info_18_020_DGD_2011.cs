using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// Field 20 has a single entry here, and its value is one digit.
    /// </summary>
    public class Info_18_020_DGD_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // Exactly one numeric character, so "00" or "01" fail on length even though they
                // read as 0 and 1.
                return new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(
                                1,
                                1,
                                new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Numeric());
            }
        }

        public override StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                // "0" and "1" are the only accepted values, so "2" through "9" pass the character
                // check but fail here. A new list and constraint object are built on each read of
                // the property.
                List<string>                testValues = new List<string>();

                testValues.Add("0");
                testValues.Add("1");

                // NonNegativeInteger rather than PositiveInteger, because 0 is one of the members.
                return new StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Enumerations.eValueType.NonNegativeInteger,
                                new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.MemberOf(
                                    testValues));
            }
        }

        public override string Mnemonic
        {
            get { return "DGD"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Enumerations.eCondition
                                CondCode
        {
            // Optional, unlike every field 21 and field 23 entry.
            get { return Enumerations.eCondition.Optional; }
        }

        public override string
                                ContentDescription
        {
            get { return "DNA Genotype Distribution"; }
        }

        public override uint
                                FieldNumber
        {
            get { return 20; }
        }

        public override uint
                                RecordType
        {
            get { return 18; }
        }

        #endregion Informational Members
    }
}
