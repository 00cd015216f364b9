/*
 * Parses a CaptureDate node from the biom namespace and tags it as field 5 with mnemonic BCD.
 * Refine keeps each child whose name matches any entry of the inherited ValidSubElements list as a
 * DateTime element. Any other child that is not a comment is recorded as an UndefinedElement
 * carrying this type's Info, and comments are skipped.
 */
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type99_PackageCBEFFBiometricDataRecord.
    CBEFFImage.ImageCaptureDetail
{
    /// <summary>
    /// Contains the date the image was captured.
    /// </summary>
    [XmlInclude(typeof (DateTime))]
    [XmlInclude(typeof (UndefinedElement))]
    public class Type99_CaptureDate : UTCDateBase
    {
        public Type99_CaptureDate()
        {
        }

        /// <summary>
        /// Unlike the container types, this constructor does not call Refine. FieldNumber and
        /// Mnemonic are set after the base constructor has run.
        /// </summary>
        public Type99_CaptureDate(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 5;
            Mnemonic = "BCD";
        }

        public sealed override void Refine()
        {
            foreach (XmlNode subTypeInstance in RootNode.ChildNodes)
            {
                if (
                    ValidSubElements.Any(
                        vn => vn.FullyQualifiedElementName == subTypeInstance.Name))
                {
                    // DateTime is the element type from the imported namespaces; System is not
                    // imported, so this is not System.DateTime.
                    Elements.Add(new DateTime(subTypeInstance, RecordType));
                }
                else if (subTypeInstance.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(subTypeInstance, Info, RecordType));
                }
            }
        }

        public static readonly Xml_Information Info = new Xml_Information("CaptureDate",
            Xml_Namespace.Biom);
    }
}
