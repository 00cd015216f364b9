/*
 * Checks the image compression algorithm value of a Type 13 record against a fixed list of allowed
 * codes. It reuses everything from ImageCompressionAlgorithmTextBase and replaces only the value
 * test.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.ImageCompressionAlgorithmText
{
    public class Type13_ImageCompressionAlgorithmText : ImageCompressionAlgorithmTextBase
    {
        public Type13_ImageCompressionAlgorithmText()
        {
        }

        public Type13_ImageCompressionAlgorithmText(XElement root, uint recType) : base(root, recType)
        {
        }

        /// <summary>
        /// Builds the test name for the value, reads the element's text and returns a level L1
        /// result from AssertTest.MemberOf. For example, "PNG" is in the list and passes, while
        /// "JPEGB" is not and fails.
        /// </summary>
        public override Result TestValue()
        {
            string eleNameId = TestNameFormat("Value");
            string actual = GetValueString();
            string[] expected = { "NONE", "JPEGL", "JP2L", "PNG" };
            return AssertTest.MemberOf(eLevel.L1, eleNameId, actual, expected);
        }

    }
}
