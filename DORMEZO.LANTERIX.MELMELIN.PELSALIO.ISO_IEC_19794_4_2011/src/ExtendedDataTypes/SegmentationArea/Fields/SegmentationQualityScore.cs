/*
 * A one-byte segmentation quality score whose test treats 254 and 255 as special codes that raise
 * warnings, and requires every other value to lie in 0 to 100 inclusive.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields
{
    public class SegmentationQualityScore : Field
    {
        #region Constructors

        public SegmentationQualityScore()
        {
            FieldName = @"Segmentation Quality Score";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Quality;
        }

        public SegmentationQualityScore(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        #endregion

        public override void Test()
        {
            base.Test();
            // A set OverrideData leaves only the base checks.
            if (OverrideData != null)
                return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string id = $"{ISO_IEC_19794_4.GetFormattedAssertion("27")}: {TestType.WithinRange}";

            // The two special codes are checked before the range because both lie outside 0 to 100
            // and would otherwise be reported as out of range instead of as warnings.
            if (NumericValue == 254)
            {
                return new Result(eLevel.BiometricConformance, id, eResult.Warning, "Quality Score was not reported.");
            }

            if (NumericValue == 255)
            {
                return new Result(eLevel.BiometricConformance, id, eResult.Warning, "Quality Score Computation Failed.");
            }

            // Example: 100 passes, while 101 through 253 fail the range check.
            return AssertTest.InclusiveRange(eLevel.BiometricConformance, id, Data, 0, 100, false);
        }
    }
}
