/*
 * Reads a two-byte vendor identifier for the quality algorithm and checks it under assertion 10.4
 * through AssertTest.Unspecified with 0. This is the same pattern QualityAlgorithmId uses under
 * 10.5. Value is public, so the result can be built outside Test; Test adds it only when
 * OverrideData is null, after the base checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class QualityAlgorithmVendorId : Binary.Classes.Field
    {
        public QualityAlgorithmVendorId()
        {
            FieldName = "Quality Algorithm Vendor ID";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.ConditionalOk;
        }

        public QualityAlgorithmVendorId(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;

            Results.Add(Value());
        }

        public Result Value()
        {
            string assertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("10.4"),
                TestType.WithinRange);
            return AssertTest.Unspecified(eLevel.Shall, assertion, Data, 0u, true);
        }
    }
}
