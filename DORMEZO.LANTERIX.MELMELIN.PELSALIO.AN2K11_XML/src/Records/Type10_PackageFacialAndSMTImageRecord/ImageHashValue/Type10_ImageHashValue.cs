/*
 * Gives the facial and SMT image record its own image hash value type, which adds nothing to
 * ImageHashValueBase and passes both constructor arguments straight to it.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageHashValue
{
    public class Type10_ImageHashValue : ImageHashValueBase
    {
        public Type10_ImageHashValue()
        {
        }

        public Type10_ImageHashValue(XmlNode root, uint recType) : base(root, recType)
        {
        }
    }
}
