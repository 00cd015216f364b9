/*
 * Reads a one-byte scale unit code, checks that it is 1 or 2, and exports it to XML as a unit
 * name.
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
    public class ScaleUnits : Field
    {
        public ScaleUnits()
        {
            FieldName = "Scale Units";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Data;
        }

        public ScaleUnits(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            // When OverrideData is set, only the base checks run.
            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("15")}: {TestType.WithinRange}";
            const uint min = 0x01;
            const uint max = 0x02;

            // The range is inclusive, so 1 and 2 are accepted and 0 or 3 are out of range.
            return AssertTest.InclusiveRange(eLevel.Assertion, assertion, Data, min, max, true);
        }

        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            return Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "SamplingUnits", FingerImageRecord.Uri, MapNumericToString(NumericValue));
        }

        private static string MapNumericToString(uint value)
        {
            // Only 1 maps to Inch; every other value becomes Cm, including out-of-range ones such
            // as 0 or 3. So a record that fails the range check still exports a unit.
            return value == 1 ? "Inch" : "Cm";
        }
    }
}
