using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    /// <summary>
    /// 7.8.18
    /// Fixed length field 2 octets in size. The value in this field shall specify the ID of the capture device.
    /// IREX 6 to be used for any device and InDeVID® to be used for devices certified as part of IREX 10.
    /// Currently only the vendor name and not the device type can be identified.
    /// </summary>
    public class CaptureDeviceTypeID : Field
    {
        public CaptureDeviceTypeID()
        {
            FieldName = "Capture Device Type Identifier";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Parse reads the two octets at index. Their size comes from MinLength and MaxLength,
        /// which the parameterless constructor sets first.
        /// </summary>
        public CaptureDeviceTypeID(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// The base checks always run. An override value skips the value report, so an overridden
        /// field is never reported as Unspecified.
        /// </summary>
        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        Result Value()
        {
            // This only records the value at Debug level. Any two-octet value is accepted.
            return AssertTest.Unspecified(eLevel.L1, "Value", Data, 0u);
        }
    }
}
