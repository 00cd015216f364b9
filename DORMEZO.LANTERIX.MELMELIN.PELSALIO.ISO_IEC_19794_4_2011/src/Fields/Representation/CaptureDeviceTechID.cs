/*
 * A one-byte capture device technology code. Its test first passes the value to the Unspecified
 * check for 0 and returns any non-valid result from it; only a valid outcome goes on to require 1
 * to 0x14 inclusive. The field is written to XML as a Technology element.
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
    public class CaptureDeviceTechID : Field
    {
        #region Constructors

        public CaptureDeviceTechID()
        {
            FieldName = @"Capture Device Technology Identifier";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Quality;
        }

        public CaptureDeviceTechID(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        #endregion

        public override void Test()
        {
            base.Test();
            // A set OverrideData means only the base checks run.
            if (OverrideData != null)
                return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string id = $"{ISO_IEC_19794_4.GetFormattedAssertion("9.1")}: {TestType.WithinRange}";

            // Checking 0 first keeps it from being reported by the range check below, whose lower
            // bound is 1.
            Result result = AssertTest.Unspecified(eLevel.BiometricConformance, id, Data, 0, false);
            if (result.Results != eResult.Valid)
            {
                return result;
            }

            // Example: 0x14 (20) passes, 0x15 (21) fails.
            return AssertTest.InclusiveRange(eLevel.BiometricConformance, id, Data, 1, 0x14, false);
        }

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            return Xml_Writer.MakeElement(doc, XmlDefinitions.FingerImageRecord.Prefix,
                "Technology",
                XmlDefinitions.FingerImageRecord.Uri,
                MapNumericToString(NumericValue));
        }

        private static string MapNumericToString(uint value)
        {
            return "Unknown";
        }
    }
}
