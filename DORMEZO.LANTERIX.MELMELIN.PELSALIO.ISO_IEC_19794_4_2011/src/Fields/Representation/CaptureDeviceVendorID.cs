/*
 * Reads a two-byte capture device vendor identifier, records a result from AssertTest.Unspecified,
 * and exports the bytes' string form to XML.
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
    public class CaptureDeviceVendorID : Field
    {
        public CaptureDeviceVendorID()
        {
            FieldName = "Capture Device Vendor Identifier";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Data;
        }

        public CaptureDeviceVendorID(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            // Skipped when OverrideData is set, leaving only the base results.
            Results.Add(Value());
        }

        private Result Value()
        {
            // Unlike the device type field, this call passes only the level, the label and the
            // data to AssertTest.Unspecified.
            return AssertTest.Unspecified(eLevel.Assertion, $"{ISO_IEC_19794_4.GetFormattedAssertion("9.2")}: {TestType.WithinRange}", Data);
        }
        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            // Written as a Vendor element in the Common namespace, using DataString rather than
            // the numeric value.
            return Xml_Writer.MakeElement(doc, Common.Prefix, "Vendor", Common.Uri, DataString);
        }
    }
}
