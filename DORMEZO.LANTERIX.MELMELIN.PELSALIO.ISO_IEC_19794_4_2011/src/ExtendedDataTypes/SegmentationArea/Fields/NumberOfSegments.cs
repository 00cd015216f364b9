/*
 * Reads a one-byte segment count and checks it under assertion 29.1. Value handles 0xFF as its own
 * case before the range test, so that byte yields a FAIL saying segmentation was attempted and
 * failed rather than a plain range failure. Any other value must lie in 0 to 4.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields
{
    public class NumberOfSegments : Binary.Classes.Field
    {
        public NumberOfSegments()
        {
            FieldName = "Number Of Segments";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.ConditionalOk;
        }

        public NumberOfSegments(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("29.1"),
                TestType.WithinRange);

            // Example: a byte of 0xFF returns here, 5 falls through and fails the 0 to 4 range,
            // and 3 passes.
            if(NumericValue == 0xFF)
                return new Result(eLevel.Shall, assertion, eResult.FAIL, "Segmentation Attempt Failed.");

            return AssertTest.InclusiveRange(eLevel.Shall, assertion,
                Data, 0u, 4u, false);
        }
    }
}
