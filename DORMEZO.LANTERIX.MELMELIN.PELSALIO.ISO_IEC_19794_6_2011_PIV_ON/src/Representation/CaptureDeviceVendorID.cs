using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    /// <summary>
    /// 7.8.17
    /// Fixed length field 2 octets in size. The value in this field shall specify the ID of the capture device
    /// referenced in Bits 20 through 35 of the Amplication card’s 128 byte data area. (Filler bytes set
    /// to zero in 2 characters unassigned for future use.) (Note, PIV iris capture devices between IREX
    /// 6 and IREX 10 used ‘NU’ Iris Recognition as a vendor string to signify their images. At IREX 10,
    /// InDeVID® was implemented.)
    /// </summary>
    public class CaptureDeviceVendorID : Field
    {
        public CaptureDeviceVendorID()
        {
            FieldName = "Capture Device Vendor Identifier";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Parse takes its two octets starting at index. The length bounds set by this() are in
        /// place before the read.
        /// </summary>
        public CaptureDeviceVendorID(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// When OverrideData is set, only the base checks run, so a replaced vendor ID produces no
        /// value report.
        /// </summary>
        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        Result Value()
        {
            // No vendor value is rejected here. The result only records what was read, against the
            // reference value 0.
            return AssertTest.Unspecified(eLevel.L1, "Value", Data, 0u);
        }
    }
}
