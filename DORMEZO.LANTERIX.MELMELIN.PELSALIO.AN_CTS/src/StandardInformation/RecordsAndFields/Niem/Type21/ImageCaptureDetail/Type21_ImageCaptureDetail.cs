/*
 * Parses an image capture detail element, at construction, into location, UTC date-time and
 * organization wrappers. A capture date child is recognised but stored as an UnsupportedElement.
 * Other unknown children become UndefinedElement carrying this container's Info, and comments are
 * skipped.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using XRoot = System.Xml.Linq.XElement;
using XNode = System.Xml.Linq.XNode;
using XName = System.Xml.Linq.XName;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21.ImageCaptureDetail
{
    /// <summary>
    /// Lists every type that Refine can add, for XmlSerializer.
    /// </summary>
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureLocationBase))]
    public class Type21_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// The name and namespace that the context image container matches to create this object.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        public Type21_ImageCaptureDetail() { }

        /// <summary>
        /// Refine runs here, so the children exist once the parent adds this object.
        /// </summary>
        public Type21_ImageCaptureDetail(XRoot root, uint recType) : base(root, recType)
        {
            Refine();
        }

        /// <summary>
        /// Sealed because the constructor calls it.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var node in RootNode.Elements())
            {
                if (node.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                    continue;
                }
                // Matching the date first keeps it out of the undefined branch below. It is stored
                // as unsupported, whereas the biometric capture detail builds a CaptureDateBase.
                if (node.FullyQualifiedName() == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new UnsupportedElement(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == SharedConstants.CommentId)
                    continue;
                // Any child still unmatched is wrapped with this container's Info as undefined.
                Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
