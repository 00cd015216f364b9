/*
 * Reads a two-byte capture device type identifier and records a result from AssertTest.Unspecified
 * rather than a range or membership check. The raw bytes are exported to XML in string form.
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
    public class CaptureDeviceTypeID : Field
    {
        public CaptureDeviceTypeID()
        {
            FieldName = "Capture Device Type Identifier";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Data;
        }

        public CaptureDeviceTypeID(byte[] data, ulong index) : this()
        {
            // The two-byte bounds set by the chained constructor are in place before Parse fills
            // Data.
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            return AssertTest.Unspecified(eLevel.Assertion, $"{ISO_IEC_19794_4.GetFormattedAssertion("9.3")}: {TestType.WithinRange}", Data, 0u, false);
        }
        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            // DataString is written rather than NumericValue, so the XML keeps the bytes' string
            // form, under Type in the Common namespace.
            return Xml_Writer.MakeElement(doc, Common.Prefix, "Type", Common.Uri, DataString);
        }
    }
}
