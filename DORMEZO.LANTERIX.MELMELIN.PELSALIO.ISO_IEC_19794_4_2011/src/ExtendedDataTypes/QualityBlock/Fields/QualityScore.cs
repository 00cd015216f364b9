/*
 * Reads a one-byte quality score and checks it against the range 0 to 100. Two reserved codes are
 * reported as not tested instead of being range-checked. The value check runs from Test after the
 * base checks, and ToXmlElement writes the raw number.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XmlDefinitions;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.QualityBlock.Fields
{
    public class QualityScore : Field
    {
        public QualityScore()
        {
            FieldName = "Quality Score";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Data;
        }

        public QualityScore(byte[] data, ulong index) : this()
        {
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
            string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("36")}: {TestType.WithinRange}";
            const uint min = 0x00;
            const uint max = 0x64;
            // 0xfe and 0xff are handled before the range check because both lie above 0x64. For
            // example, 0xfe yields NOT_TESTED, while 0x65 (101) goes on to InclusiveRange.
            switch (NumericValue)
            {
                case 0xfe:
                    return new Result(eLevel.Assertion, assertion, eResult.NOT_TESTED, "Quality Score was not reported.");
                case 0xff:
                    return new Result(eLevel.Assertion, assertion, eResult.NOT_TESTED, "Quality Score Computation Failed.");
            }
            return AssertTest.InclusiveRange(eLevel.Assertion, assertion, Data, min, max);
        }

        /// <summary>
        /// Writes the numeric value, not a label, as a Value element in the Common namespace.
        /// </summary>
        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            return Xml_Writer.MakeElement(doc, Common.Prefix, "Value", Common.Uri, NumericValue);
        }
    }
}
