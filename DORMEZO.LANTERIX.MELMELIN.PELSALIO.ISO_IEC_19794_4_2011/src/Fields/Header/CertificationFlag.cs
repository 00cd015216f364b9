/*
 * Reads the header's one-byte certification flag, checks that it is 0 or 1, and exports it to XML
 * as a label. The record parser reads this field's value to decide whether representations carry
 * certification blocks.
 */
using System.Collections;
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
    public class CertificationFlag : Field
    {
        public CertificationFlag()
        {
            FieldName = "Certification Flag";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Data;
        }

        public CertificationFlag(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("17")}: {TestType.Member}";
            uint[] members = { 0x00, 0x01 };
            return AssertTest.MemberOf(eLevel.Assertion, assertion, Data, members);
        }

        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            return Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "CertificationFlag", FingerImageRecord.Uri, MapNumericToString(NumericValue));
        }

        /// <summary>
        /// Builds a lookup of the two defined codes on each call. The keys carry the u suffix
        /// because Hashtable compares boxed keys by type and value, so an int key would never match
        /// the uint argument.
        /// </summary>
        private static string MapNumericToString(uint value)
        {
            var ht = new Hashtable
            {
                {0x00u, "NotCertified"},
                {0x01u, "MajorityAgree"}
            };

            var retVal = (string)ht[value];
            // A missing key makes the indexer return null. So any value other than 0 or 1, such as
            // 2, exports as NotCertified.
            return retVal ?? "NotCertified";
        }
    }
}
