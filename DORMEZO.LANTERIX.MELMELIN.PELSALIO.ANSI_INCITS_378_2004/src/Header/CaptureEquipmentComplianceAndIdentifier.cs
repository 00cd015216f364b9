/*
 * A two-byte header field that packs a capture equipment compliance code into its top four bits
 * and an equipment ID into its low twelve bits, and tests the whole value and both parts against
 * the PIV profile.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Header
{
    public class CaptureEquipmentComplianceandIdentifier : Field
    {
        public CaptureEquipmentComplianceandIdentifier()
        {
            FieldName = "Capture Equipment Compliance and Identifier";
            MinLength = 2; MaxLength = 2;
            SpecialType = eSpecial.POINT;
        }

        /// <summary>
        /// Chaining to this() sets the name, length limits and special type before Parse reads the
        /// bytes into Data.
        /// </summary>
        public CaptureEquipmentComplianceandIdentifier(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        private uint CaptureEquipmentCompliance
        {
            get
            {
                // A value of 0x8001 gives compliance 8 and equipment ID 1.
                return NumericValue >> 12;
            }
        }

        private uint CaptureEquipmentID
        {
            get
            {
                return NumericValue & 0x00000FFF;
            }
        }

        public override void Test()
        {
            base.Test();

            // When override data is set, only the base checks run and the value checks below are
            // skipped.
            if (OverrideData != null) return;

            Results.Add(Value());
            Results.Add(CaptureEquipmentComplianceValue());
            Results.Add(CaptureEquipmentIdValue());
        }

        private Library.Classes.Result Value()
        {
            // The values 0x8001 through 0x8FFF are exactly those with compliance 8 and an ID of at
            // least 1, so this range matches the two checks below taken together.
            return AssertTest.InclusiveRange(Library.Enumerations.eLevel.Packet, "PIV Profile Valid Value Range", Data, 0x008001u, 0x008FFFu, true);
        }

        private Library.Classes.Result CaptureEquipmentComplianceValue()
        {
            string assertionMsg = string.Format("{0}: Capture Equipment Compliance Value", ANSI_INCITS_378.GetPIVFormattedAssertion(18));
            return AssertTest.Equal(Library.Enumerations.eLevel.Packet, assertionMsg, CaptureEquipmentCompliance, 8, false);
        }

        private Library.Classes.Result CaptureEquipmentIdValue()
        {
            string assertionMsg = string.Format("{0}: Capture Equipment ID Value", ANSI_INCITS_378.GetPIVFormattedAssertion(19));
            return AssertTest.GreaterThanEqual(Library.Enumerations.eLevel.Packet, assertionMsg, CaptureEquipmentID, 1u, true);
        }

        public override void GetTemplate()
        {
            Data = new byte[] { 0x80, 0x01 };
        }
    }
}
