/*
 * Reads a two-byte horizontal sampling rate and records an opaque value result, because no range
 * is enforced. The number is written to XML.
 */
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
    public class ImageSpatialRate_Horiz : Field
    {
        public ImageSpatialRate_Horiz()
        {
            FieldName = "Image Spatial Sampling Rate (horizontal)";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Data;
        }

        public ImageSpatialRate_Horiz(byte[] data, ulong index) : this()
        {
            // Chains to the parameterless constructor so the two-byte bounds are set before Parse
            // runs.
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // When OverrideData is set, only the base checks are recorded.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            return AssertTest.Opaque(eLevel.Assertion, "Value", "");
        }

        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            // Exported as ImageXSpatialSamplingRate in the record's namespace using NumericValue,
            // so the two bytes become one integer in the XML.
            return Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "ImageXSpatialSamplingRate", FingerImageRecord.Uri, NumericValue);
        }
    }
}
