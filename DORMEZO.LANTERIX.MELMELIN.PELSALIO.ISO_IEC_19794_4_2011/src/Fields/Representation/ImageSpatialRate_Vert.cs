/*
 * Holds the two-byte vertical sampling rate of a representation. Test adds no range check: Value
 * returns an opaque result labelled just Value, with no assertion id, so any parsed rate is
 * recorded without being judged. For XML, the numeric value is written as an
 * ImageYSpatialSamplingRate element in the finger image record namespace.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XmlDefinitions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class ImageSpatialRate_Vert : Binary.Classes.Field
    {
        public ImageSpatialRate_Vert()
        {
            FieldName = "Image Spatial Sampling Rate (vertical)";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.ConditionalOk;
        }

        public ImageSpatialRate_Vert(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // When OverrideData is set, only the base results remain.
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            return AssertTest.Opaque(eLevel.Shall, "Value", "");
        }

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            return Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "ImageYSpatialSamplingRate",
                FingerImageRecord.Uri, NumericValue);
        }
    }
}
