/*
 * Holds the two-byte capture device vendor field of a representation and, unless it is overridden,
 * records one level-1 result for assertion 23 from AssertTest.Unspecified.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    public class CaptureDeviceVendorIdentifier : Field
    {
        public CaptureDeviceVendorIdentifier()
        {
            FieldName = "Capture Device Vendor Identifier";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public CaptureDeviceVendorIdentifier(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // With OverrideData set, only the base.Test results are kept and the value check is
            // skipped.
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(23),
                TestType.WithinRange);

            // The raw two bytes in Data and the constant 0 are passed as they stand, and
            // AssertTest.Unspecified decides how they are judged.
            return AssertTest.Unspecified(eLevel.L1, assertion, Data, 0u);
        }
    }
}
