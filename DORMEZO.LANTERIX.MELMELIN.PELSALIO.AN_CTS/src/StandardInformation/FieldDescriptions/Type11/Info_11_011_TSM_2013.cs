/*
 * Describes the TSM field of record type 11 as read-only metadata for validation. It is field
 * number 11, condition Dependent, and its format and range match CBY exactly. Each getter builds
 * and returns a new object on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_011_TSM_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // From 1 to 14 numeric characters.
            get { return new CharacterConstraints(1, 14, new Numeric()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Total Digital Samples"; }
        }

        public override uint FieldNumber
        {
            get { return 11; }
        }

        public override string Mnemonic
        {
            get { return "TSM"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // The bounds are given as strings; fourteen nines is larger than uint.MaxValue,
            // 4294967295, and equals the largest 14-digit number, so a value such as
            // "00000000000000" fails only the lower bound of 1.
            get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "99999999999999", false, false)); }
        }
    }
}
