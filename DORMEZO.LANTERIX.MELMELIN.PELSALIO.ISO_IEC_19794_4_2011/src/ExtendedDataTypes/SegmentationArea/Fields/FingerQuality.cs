/*
 * Reads a one-byte finger quality value from a segmentation area and checks it against 0 to 100.
 * Two reserved codes are set aside as not tested.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields
{
    public class FingerQuality : Field
    {
        public FingerQuality()
        {
            FieldName = "Finger Quality";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Data;
        }

        public FingerQuality(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // When OverrideData is set, the base checks stand alone.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("31")}: {TestType.WithinRange}";
            const uint min = 0x00;
            const uint max = 0x64;
            // 0xfe and 0xff return NOT_TESTED early, so they never reach the range check even
            // though both exceed 0x64. Any other byte goes to InclusiveRange; for example, 0x50
            // (80) lies inside the bounds.
            switch (NumericValue)
            {
                case 0xfe:
                    return new Result(eLevel.Assertion, assertion, eResult.NOT_TESTED, "Quality Score was not reported.");
                case 0xff:
                    return new Result(eLevel.Assertion, assertion, eResult.NOT_TESTED, "Quality Score Computation Failed.");
            }
            return AssertTest.InclusiveRange(eLevel.Assertion, assertion, Data, min, max, false);
        }
    }
}
