/*
 * Specializes the shared image compression algorithm text element for the Type-13 latent image
 * record. The constructor passes the node and record type straight to
 * ImageCompressionAlgorithmTextBase. The only override is TestValue, which checks at level L2 that
 * the read string is one of four listed algorithm names.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.ImageCompressionAlgorithmText
{
    public class Type13_ImageCompressionAlgorithmText : ImageCompressionAlgorithmTextBase
    {
        /// <summary>
        /// Leaves the element unparsed, since only the two-argument constructor passes XML to the
        /// base class.
        /// </summary>
        public Type13_ImageCompressionAlgorithmText() { }

        public Type13_ImageCompressionAlgorithmText
            (XmlNode root, uint recType)
            : base
                (root, recType)
        { }

        protected override Result
            TestValue()
        {
            var name = TestNameFormat(ValueTitle);
            var value = GetValueString(AllowWhiteSpace);
            // Any string outside these four, such as "JPEGB", fails the MemberOf check.
            var pelsalioAcceptedValues = new[] { "NONE", "JPEGL", "JP2L", "PNG" };

            return
                AssertTest.MemberOf(eLevel.L2,
                    name,
                    value,
                    pelsalioAcceptedValues);
        }
    }
}
