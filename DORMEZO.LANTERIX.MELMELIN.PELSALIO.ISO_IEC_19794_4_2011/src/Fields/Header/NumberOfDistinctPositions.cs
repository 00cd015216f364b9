/*
 * Reads the header's one-byte count of distinct finger or palm positions, requires it to be at
 * least 1, and writes the raw number to XML.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XmlDefinitions;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Header
{
    public class NumberOfDistinctPositions : Field
    {
        public NumberOfDistinctPositions()
        {
            FieldName = "Number of Distinct Finger/Palm Positions";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Data;
        }

        public NumberOfDistinctPositions(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // An override skips the range check.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("6.1")}: {TestType.Member}";
            const uint min = 0x01;
            // A one-byte field cannot exceed 255, so in effect only 0 falls outside the range.
            const uint max = 0xff;//255
            return AssertTest.InclusiveRange(eLevel.Assertion, assertion, Data, min, max, true);
        }

        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            // The count is written as a number in the record's own namespace, not the Common one.
            return Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "NumberOfDistinctPositions", FingerImageRecord.Uri, NumericValue);
        }
    }
}
