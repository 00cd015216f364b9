/*
 * Describes record 98, field 901 under mnemonic ARN: a numeric value of 1 to 3 digits, typed as a
 * positive integer and tested against an inclusive range from "1" to "999". It is the only
 * Dependent condition in this set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type98
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_98_901_ARN_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Three digits at most matches the upper range value 999; 1000 would already need four
            // digits.
            get { return new CharacterConstraints(1, 3, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Range ends are passed as strings and the two false flags go to InclusiveRange
            // unchanged; with an inclusive range, 1 and 999 themselves lie inside.
            get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "999", false, false)); }
        }

        public override string Mnemonic
        {
            get { return "ARN"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Audit Revision Number"; }
        }

        public override uint FieldNumber
        {
            get { return 901; }
        }

        public override uint RecordType
        {
            get { return 98; }
        }
    }
}
