using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{
    /// <summary>
    /// Two-byte vendor identifier, looked up in the organization mapping for its readable name.
    /// </summary>
    public class CaptureDeviceVendorID : Field
    {
        #region Capture Device Vendor Identifier

        // Minutiae Data Fields, C.1.3 through C.1.5
        #region Capture Device Vendor Identifier
        /*
         *  C.1.3: 6.2.2
         * Modality Identifier
         * Octet Offset: 72
         * Name: Capture Device Vendor Identifier
         * Contents: A two-octet binary value that defines the identifier of the registered organization that
         * identifies the name of the device that captured the sample and the owner of the make
         * and model of the device. The value “ 00 00” shall be used when the flag bit is ‘0’. When
         * the flag bit is ‘1’, a valid identifier shall be included to specify the entity providing the
         * acquisition device used to capture the input image.
         **/
        #endregion

        public CaptureDeviceVendorID()
        {
            FieldName = "Capture Device Vendor Identifier";
            MinLength = 2;
            MaxLength = 2;

            SpecialType = eSpecial.None;
        }

        public CaptureDeviceVendorID(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // A value missing from the mapping falls back to the unknown text instead of null.
                return DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.SELNELIOMappings.BiometricOrganizations.GetValueOrDefault(NumericValue)
                    ?? "The Value is Unknown.";
            }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        public override XElement ToXElement()
        {
            // The XML element carries the raw data string, not the organization name from the
            // lookup.
            return Xml_Writer.MakeElement(Xml_Namespace.Common.Prefix, "Organization",
                                           Xml_Namespace.Common.Uri, DataString);
        }

        /// <summary>
        /// Only the 0x00 "unspecified" case is checked. Non-zero identifiers are not compared with
        /// the mapping.
        /// </summary>
        Result Value()
        {
            string assertion = ISO_IEC_19794_4.GetFormattedAssertion("9.2") + ": " +
                               TestType.WithinRange;

            // 0x00 is a valid value
            return AssertTest.Unspecified(eLevel.L1, assertion, Data, 0x00);
        }
        #endregion
    }
}
