/*
 * Represents the optional capture UTC date-time element in the Biom namespace. It reuses
 * UTCDateBase's 20-character constraint, its DateTime sub-element list and its UTC value test.
 * Parse turns each child node into a typed element: a DateTime when the name matches a valid
 * sub-element, and an UndefinedElement for any other name except the comment node.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DateTime = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements.DateTime;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    [XmlInclude(typeof(DateTime))]
    [XmlInclude(typeof(UndefinedElement))]
    public class CaptureUTCDateTimeBase : UTCDateBase
    {
        public static Xml_Information Info = new Xml_Information("CaptureUTCDateTime", Xml_Namespace.Biom);

        public CaptureUTCDateTimeBase()
        {
        }

        public CaptureUTCDateTimeBase(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 998;
            Mnemonic = "UTE";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Sealed, so subclasses keep this dispatch. ValidSubElements is set by UTCDateBase's
        /// constructor and holds only DateTime.Info, so the Any check matches the DateTime child
        /// alone.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    Elements.Add(new DateTime(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
