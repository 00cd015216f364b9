/*
 * Reads a one-byte impression type, checks it against a list of allowed codes, and exports it as a
 * label through a lookup table. Validation and export use separate tables, so a value can pass
 * Test and still export under the fallback label.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XmlDefinitions;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;
using System.Collections;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class ImpressionType : Field
    {
        public ImpressionType()
        {
            FieldName = "Impression Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Data;
        }

        public ImpressionType(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            // An override skips the membership check.
            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("20")}: {TestType.Member}";
            // In decimal, the allowed codes are 0 to 15 and 20 to 29. Codes 16 to 19 and anything
            // above 29 are rejected.
            uint[] members = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15,
                                                20, 21, 22, 23, 24, 25, 26, 27, 28, 29 };
            return AssertTest.MemberOf(eLevel.Assertion, assertion, Data, members, false);
        }

        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            return Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "Impression", FingerImageRecord.Uri, MapNumericToString(NumericValue));
        }

        /// <summary>
        /// The export table is narrower than the allowed set: 0x10 up to 0x17 and 0x19
        /// through 0x1b have no entry.
        /// </summary>
        private static string MapNumericToString(uint value)
        {
            // The keys carry the u suffix because Hashtable matches boxed keys by type as well as
            // value, so they match the uint argument.
            var ht = new Hashtable
            {
                {0x00u, "LiveScanPlain"},
                {0x01u, "LiveScanRolled"},
                {0x02u, "NonLiveScanPlain"},
                {0x03u, "NonLiveScanRolled"},
                {0x04u, "LatentImpression"},
                {0x05u, "LatentTracing"},
                {0x06u, "LatentPhoto"},
                {0x07u, "LatentLift"},
                {0x08u, "LiveScanVerticalSwipe"},
                {0x09u, "LiveScanVerticalRoll"},
                {0x0au, "LiveScanPalm"},
                {0x0bu, "NonLiveScanPalm"},
                {0x0cu, "LatentPalmImpression"},
                {0x0du, "LatentPalmTracing"},
                {0x0eu, "LatentPalmPhoto"},
                {0x0fu, "LatentPalmLift"},
                {0x18u, "LiveScanOpticalContactPlain"},
                {0x1cu, "Other"},
                {0x1du, "Unknown"}
            };
            // Codes 20 to 23 pass the membership check but return null here. They export as
            // Unknown, the same label as code 29 (0x1d), while 24 (0x18) and 28 (0x1c) have their
            // own names.
            var ret_val = (string)ht[value];
            return ret_val ?? "Unknown";
        }
    }
}
