/*
 * Gives the image hash value element of this record its own type. It adds nothing to
 * ImageHashValueBase and only forwards both constructors.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageHashValue {
    public class Type10_ImageHashValue : ImageHashValueBase {
        public Type10_ImageHashValue() : base() { }

        public Type10_ImageHashValue(
            XmlNode root,
            uint recType) : base(root, recType) {
        }
    }
}
