/*
 * Reads the four-byte version field of the header, checks it, writes it to XML and can reset it.
 * After the base checks, Test adds two results. One, under assertion 2.1, requires the exact
 * expected bytes. The other, under 2.2, requires the bytes not to be that same sequence reversed.
 * ToXmlElement turns the middle two bytes into major and minor numbers, and AutoFix and
 * GetTemplate both write the expected bytes.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XmlDefinitions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Header
{
    public class VersionNumber : Binary.Classes.Field
    {
        public VersionNumber()
        {
            FieldName = "Version Number";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.ConditionalOk;
        }

        public VersionNumber(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;

            Results.Add(Value());
            Results.Add(LittleEndian());
        }

        private Result Value()
        {
            string assertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("2.1"),
                TestType.ValueIsExpected);
            byte[] expectedValue = new byte[] {0x30, 0x32, 0x30, 0x00};
            return AssertTest.Equal(eLevel.Shall, assertion, Data, expectedValue, true);
        }

        private Result LittleEndian()
        {
            string assertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("2.2"),
                TestType.NotLittleEndian);
            byte[] expectedValue = new byte[] {0x00, 0x30, 0x32, 0x30};
            // These are Value's expected bytes in reverse order, so a version written
            // byte-reversed fails this check as well as the exact-match one.
            return AssertTest.NotEqual(eLevel.Shall, assertion, Data, expectedValue, true);
        }

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            uint major, minor;
            // Only Data[1] and Data[2] are read, and each is converted on its own by
            // Ascii.ToNumber. With the expected bytes they are the characters '2' and '0'. Data
            // must hold at least three bytes here.
            Ascii.ToNumber(new byte[] {Data[1]}, out major);
            Ascii.ToNumber(new byte[] {Data[2]}, out minor);
            XmlElement elem = Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "Version",
                FingerImageRecord.Uri);
            elem.AppendChild(Xml_Writer.MakeElement(doc, Common.Prefix, "Major", Common.Uri, major.ToString()));
            elem.AppendChild(Xml_Writer.MakeElement(doc, Common.Prefix, "Minor", Common.Uri, minor.ToString()));
            return elem;
        }

        public override void AutoFix()
        {
            Data = new byte[] {0x30, 0x32, 0x30, 0x00}; // "020\0"
        }

        public override void GetTemplate()
        {
            // A template gets the same expected bytes that AutoFix writes.
            AutoFix();
        }
    }
}
