/*
 * A one-byte quality score. Its test first passes the value to the Unspecified check for 255 and
 * returns any non-valid result from it; only a valid outcome goes on to require 0 to 100
 * inclusive.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class QualityScore : Field
    {
        #region Constructors

        public QualityScore()
        {
            FieldName = @"Quality Score";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Quality;
        }

        public QualityScore(byte[] data, ulong index)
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

        public Result Value()
        {
            string id = $"{ISO_IEC_19794_4.GetFormattedAssertion("10.3")}: {TestType.WithinRange}";

            // Checking 255 first keeps that value from being reported by the range check below.
            Result result = AssertTest.Unspecified(eLevel.BiometricConformance, id, Data, 255, true);
            if (result.Results != eResult.Valid)
            {
                return result;
            }

            // Example: 100 passes, while 101 to 254 fail.
            return AssertTest.InclusiveRange(eLevel.BiometricConformance, id, Data, 0, 100, true);
        }
    }
}
