/*
 * Reads the four-byte record length from the header and checks it under assertion 3.1. Most fields
 * here use ConditionalOk, but this one uses NoSpecialType. The upper bound is uint.MaxValue, the
 * largest value four bytes can hold, so only the lower bound of 57 narrows the check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Header
{
    public class RecordLength : Binary.Classes.Field
    {
        public RecordLength()
        {
            FieldName = "Record Length";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.NoSpecialType;
        }

        public RecordLength(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // An overridden value keeps only the base results.
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("3.1"),
                TestType.WithinRange);
            return AssertTest.InclusiveRange(eLevel.Shall, assertion,
                Data, 57u, uint.MaxValue, true);
        }
    }
}
