using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// The field 21 entries are GLR, ALP and GNW, which share FieldNumber 21 and record type 18.
    /// </summary>
    public class Info_18_021_GLR_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // 1 to 3 digits, so the largest value that can be written is 999.
                return new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(
                                1,
                                3,
                                new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Numeric());
            }
        }

        public override StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                // A fresh list is built on each read, so no instance is shared between calls.
                List<string>                testValues = new List<string>();

                testValues.Add("1");
                testValues.Add("200");

                // PositiveInteger excludes zero, and a value must also appear in the member list
                // to pass.
                return new StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Enumerations.eValueType.PositiveInteger,
                                new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.MemberOf(
                                    testValues));
            }
        }

        public override string Mnemonic
        {
            get { return "GLR"; }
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
            get { return "Genotype Locus Reference"; }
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
