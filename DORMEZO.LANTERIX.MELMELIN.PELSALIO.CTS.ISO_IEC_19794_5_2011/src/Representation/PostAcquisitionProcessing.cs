/*
 * Checks the two-byte post-acquisition processing field of a representation under assertion 58 and
 * adds one level-1 range result unless the field is overridden.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    public class PostAcquisitionProcessing : Field
    {
        public PostAcquisitionProcessing()
        {
            FieldName = "Post-Acquisition Processing";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public PostAcquisitionProcessing(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // With OverrideData set, no range result is added beyond the base checks.
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(58),
                TestType.WithinRange);

            // The two bytes must read as 0 through 2047, which are the values that fit in the low
            // 11 bits, so 2048 and above fall outside the range.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0u, 2047u);
        }
    }
}
