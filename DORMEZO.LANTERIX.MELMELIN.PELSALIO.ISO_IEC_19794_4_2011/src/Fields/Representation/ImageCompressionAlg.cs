/*
 * Reads a one-byte image compression code, checks that it lies in 0 to 6, and exports it to XML as
 * an algorithm name through a lookup table.
 */
using System.Collections;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XmlDefinitions;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class ImageCompressionAlg : Field
    {
        public ImageCompressionAlg()
        {
            FieldName = "Image Compression Algorithm";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Data;
        }

        public ImageCompressionAlg(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            // An override skips the range check.
            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("19.1")}: {TestType.WithinRange}";
            // The bounds are inclusive: 6 is accepted and 7 is out of range.
            return AssertTest.InclusiveRange(eLevel.Assertion, assertion, Data, 0u, 6u, false);
        }
        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            return Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "ImageCompressionAlgorithmName", FingerImageRecord.Uri, MapNumericToString(NumericValue));
        }

        /// <summary>
        /// Codes 4 and 5 both map to JP2, so the exported name cannot tell them apart. The keys use
        /// the u suffix so that the boxed uint argument finds them.
        /// </summary>
        private static string MapNumericToString(uint value)
        {
            var ht = new Hashtable
            {
                {0x00u, "None"},
                {0x01u, "BitPacked"},
                {0x02u, "WSQ"},
                {0x03u, "JPG"},
                {0x04u, "JP2"},
                {0x05u, "JP2"},
                {0x06u, "PNG"}
            };
            var retVal = (string)ht[value];
            // An unlisted code such as 7 returns null from the Hashtable and exports as None, the
            // same name as code 0.
            return retVal ?? "None";
        }
    }
}
