/*
 * Reads the one-byte bit depth of a representation, checks it against the bounds 1 and 16, and
 * writes it to XML as a number.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class BitDepth : Field
    {
        public BitDepth()
        {
            FieldName = "Bit Depth";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.UnicodeCharacter;
        }

        /// <summary>
        /// this() sets the one-byte size before Parse reads at index.
        /// </summary>
        public BitDepth(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            var testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("18"),
                TestType.WithinRange);

            // A depth of 0 or 17 falls outside the bounds, while 8 lies within them.
            return AssertTest.InclusiveRange(Library.Enumerations.eLevel.Feature, testAssertion, Data, 1u, 16u, false);
        }

        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            // Writes NumericValue rather than the raw bytes, so a byte holding 8 yields an element
            // containing the number 8, in the finger image record namespace.
            return Library.XML.Xml_Writer.MakeElement(doc, XmlDefinitions.FingerImageRecord.Prefix, "BitDepth",
                XmlDefinitions.FingerImageRecord.Uri, NumericValue);
        }
    }
}
