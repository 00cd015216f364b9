/*
 * A two-byte horizontal scan sampling rate whose test accepts every value with an opaque result.
 * XML output writes the raw number as a ScannerXSpatialSamplingRate element, the horizontal
 * counterpart of ScanSpatialRate_Vert.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class ScanSpatialRate_Horiz : Field
    {
        #region Constructors

        public ScanSpatialRate_Horiz()
        {
            FieldName = @"Scan Spatial Sampling Rate (horizontal)";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Quality;
        }

        public ScanSpatialRate_Horiz(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        #endregion

        public override void Test()
        {
            base.Test();
            // A set OverrideData leaves only the base checks.
            if (OverrideData != null)
                return;
            Results.Add(Value());
        }

        private Result Value()
        {
            // The result id is the plain text "Value" rather than a formatted assertion number.
            return AssertTest.Opaque(eLevel.BiometricConformance, "Value");
        }

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            // The number is written as stored, with no conversion or mapping.
            return Xml_Writer.MakeElement(doc, XmlDefinitions.FingerImageRecord.Prefix,
                "ScannerXSpatialSamplingRate",
                XmlDefinitions.FingerImageRecord.Uri,
                NumericValue);
        }
    }
}
