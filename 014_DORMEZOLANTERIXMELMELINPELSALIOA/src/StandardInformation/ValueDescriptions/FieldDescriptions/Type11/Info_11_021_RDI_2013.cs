using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    /// <summary>
    /// Redaction indicator of field 11.021. It is the only Mandatory entry among the three
    /// descriptions that share this field number.
    /// </summary>
    public class Info_11_021_RDI_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints.CharacterConstraints(1, 1U, new CharacterConstraints.CharacterTypes.Numeric()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Accepts only "0", "1" or "2", matching the single-digit length limit above. A
                // new code of ten or more would need both this list and the length changed.
                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.NonNegativeInteger, new ValueConstraints.ValueTests.MemberOf(
                                                                                                                                      new List<string>(new string[] { "0","1","2"}),
                                                                                                                                      false));
            }
        }

        public override string Mnemonic
        {
            get { return "RDI"; }
        }

        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Redaction Indicator"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 21; }
        }
    }
}
