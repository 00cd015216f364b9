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
    /// Two-byte capture device type identifier, read as a number and described through the device
    /// identifier mapping.
    /// </summary>
    public class CaptureDeviceTypeID : Field
    {
        #region Capture Device Type Identifier

        #region Capture Device Type Identifier
        /*
         *  C.1.3: 6.2.3
         * Modality Identifier
         * Octet Offset: 74
         * Name: Capture Device Type Identifier
         * Contents: A two-digit decimal code identifying the make and model of the device that
         * captured the sample. The value “00” shall be used when the flag bit is ‘0’. When the
         * flag bit is ‘1’, a valid identifier shall be included to specify the type of acquisition
         * device used to capture the input image.
         **/
        #endregion

        public CaptureDeviceTypeID()
        {
            FieldName = "Capture Device Type Identifier";
            MinLength = 2;
            MaxLength = 2;

            SpecialType = eSpecial.None;
        }

        public CaptureDeviceTypeID(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // A value missing from the mapping falls back to the unknown text instead of null.
                return DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.SELNELIOMappings.BiometricCaptureDeviceIdentifiers.GetValueOrDefault(NumericValue)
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
            // The XML element carries the raw data string, not the text from the lookup.
            return Xml_Writer.MakeElement(Xml_Namespace.Common.Prefix, "Type",
                                           Xml_Namespace.Common.Uri, DataString);
        }

        /// <summary>
        /// Only the 0x00 "unspecified" case is checked. Other values are not compared with the
        /// mapping.
        /// </summary>
        Result Value()
        {
            string assertion = ISO_IEC_19794_4.GetFormattedAssertion("9.3") + ": " +
                               TestType.WithinRange;

            // 0x00 is a valid value
            return AssertTest.Unspecified(eLevel.L1, assertion, Data, 0x00);
            
        }
        #endregion
    }
}
