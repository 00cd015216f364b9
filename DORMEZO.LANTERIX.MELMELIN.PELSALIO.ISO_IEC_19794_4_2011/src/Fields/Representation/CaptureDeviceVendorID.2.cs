/*
 * Reads the two-byte capture device vendor identifier. Test reports it through
 * AssertTest.Unspecified with 0 as the compared value. ToXmlElement writes it as an organization
 * element in the common namespace.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class CaptureDeviceVendorID : Field
    {
        public CaptureDeviceVendorID()
        {
            FieldName = "Capture Device Vendor Identifier";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = Binary.Enumerations.eSpecial.UnicodeCharacter;
        }

        /// <summary>
        /// this() sets the two-byte size before Parse reads at index.
        /// </summary>
        public CaptureDeviceVendorID(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // An override value suppresses the vendor check and leaves only the base results.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            var testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("9.2"),
                TestType.WithinRange);

            // 0u is the value handed to Unspecified to compare with Data. The outcome is decided
            // inside AssertTest.
            return AssertTest.Unspecified(Library.Enumerations.eLevel.Feature, testAssertion, Data, 0u, false);
        }

        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            // Unlike most fields, the element uses the common prefix and namespace rather than the
            // finger image record ones, and it writes DataString instead of NumericValue.
            return Library.XML.Xml_Writer.MakeElement(doc, XmlDefinitions.Common.Prefix, "Organization",
                XmlDefinitions.Common.Uri, DataString);
        }
    }
}
