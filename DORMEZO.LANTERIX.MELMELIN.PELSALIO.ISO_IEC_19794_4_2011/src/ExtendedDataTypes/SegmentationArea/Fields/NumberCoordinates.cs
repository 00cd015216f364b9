/*
 * A one-byte count of X/Y pairs in one segment; Segmentation reads exactly this many pairs after
 * it. Its test flags counts outside 2 to 99 inclusive.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields
{
    public class NumberCoordinates : Field
    {
        #region Constructors

        public NumberCoordinates()
        {
            FieldName = @"Number Coordinates";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Quality;
        }

        public NumberCoordinates(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        #endregion

        public override void Test()
        {
            base.Test();
            // With OverrideData set, only the base checks run.
            if (OverrideData != null)
                return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string id = $"{ISO_IEC_19794_4.GetFormattedAssertion("32.1")}: {TestType.WithinRange}";

            // Example: a count of 1 or 100 fails the range, while 2 and 99 pass; parsing still
            // reads whatever count is stored.
            return AssertTest.InclusiveRange(eLevel.BiometricConformance, id, Data, 2, 99, false);
        }
    }
}
