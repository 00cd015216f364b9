/*
 * Reads a two-byte owner code and checks it under assertion 26.1, following the same steps as
 * SegmentationAlgorithmId. Test runs the base checks, stops when OverrideData is set, and
 * otherwise adds one result from Value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields
{
    public class SegmentationOwner : Binary.Classes.Field
    {
        public SegmentationOwner()
        {
            FieldName = "Segmentation Owner";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.ConditionalOk;
        }

        public SegmentationOwner(byte[] data, ulong index) : this()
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
            string assertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("26.1"),
                TestType.WithinRange);

            // A zero owner is caught first so the result names it as unreported. Any nonzero value
            // then goes to the 1 to 65535 range test, whose upper bound is the largest two-byte
            // value.
            if(NumericValue == 0)
                return new Result(eLevel.Shall, assertion, eResult.FAIL, "The Segmentation Owner was Unreported.");

            return AssertTest.InclusiveRange(eLevel.Shall, assertion,
                Data, 1u, 65535u, false);
        }
    }
}
