/*
 * Splits the two-byte capture field of the record header into a certification part and a device
 * type ID. It shows both parts in decimal and hex and records the field without a value check.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Header
{
    public class Capture_EquipmentCert_DeviceTypeID : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public Capture_EquipmentCert_DeviceTypeID()
        {
            FieldName = "Capture Equipment Certification / Capture Device Type ID";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public Capture_EquipmentCert_DeviceTypeID(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                return ($"Capture Equipment Certification: {CaptureEquipmentCertification} (0x{CaptureEquipmentCertification:X})")
                        + Environment.NewLine + Environment.NewLine
                        + ($"Capture Device Type ID: {CaptureDeviceTypeID} (0x{CaptureDeviceTypeID:X3})");
            }
        }

        /// <summary>
        /// The low 12 bits hold the device type ID. For example, 0x1ABC gives 0xABC, which the X3
        /// format shows as three hex digits.
        /// </summary>
        private UInt32 CaptureDeviceTypeID
        {
            get { return NumericValue & 0x0FFF; }
        }

        /// <summary>
        /// The bits above the low 12 hold the certification, so for 0x1ABC the shift by 12 gives 1.
        /// </summary>
        private UInt32 CaptureEquipmentCertification
        {
            get { return (NumericValue >> 12); }
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        /// <summary>
        /// Static because it uses no field data. The Opaque result marks the field as having no
        /// value to test.
        /// </summary>
        private static Result Value()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("4 and 5") + " - No Value To Test";
            return (AssertTest.Opaque(eLevel.L1, assert));
        }
    }
}
