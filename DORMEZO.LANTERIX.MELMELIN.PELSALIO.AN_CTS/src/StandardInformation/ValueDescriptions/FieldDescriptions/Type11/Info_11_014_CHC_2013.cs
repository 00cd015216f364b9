/*
 * Describes CHC, the optional channel count in Type 11 field 14. A value uses Numeric characters
 * with 4U as the second constraint argument, is typed PositiveInteger and is tested by an
 * InclusiveRange from "1" to "9999".
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    public class Info_11_014_CHC_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints.CharacterConstraints(1, 4U, new CharacterConstraints.CharacterTypes.Numeric()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // The lower bound 1 matches PositiveInteger, and 9999 is the largest four-digit value.
            // So 2 passes, while 0 and 10000 fall outside the range.
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.PositiveInteger, new ValueConstraints.ValueTests.InclusiveRange("1", "9999", false, false)); }
        }

        public override string Mnemonic
        {
            get { return "CHC"; }
        }

        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Channel Count"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 14; }
        }
    }
}
