/*
 * Parses a context video element, at construction, into base64 binary object, biometric capture
 * detail and image segment wrappers. It mirrors the image container but uses the same capture
 * detail type as the audio container. Comments are skipped, and any other child becomes an
 * UnsupportedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ImageSegment;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using XRoot = System.Xml.Linq.XElement;
using XNode = System.Xml.Linq.XNode;
using XName = System.Xml.Linq.XName;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21.ContextVideo
{
    [XmlInclude(typeof(ImageSegmentBase))]
    [XmlInclude(typeof(Type21_BiometricCaptureDetail))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type21_ContextVideo : ContainerElement
    {
        /// <summary>
        /// The element name and namespace that a parent compares against when it recognises this
        /// container.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ContextVideo",
                                                                          Xml_Namespace.Biom);

        /// <summary>
        /// Used by XmlSerializer; nothing is parsed.
        /// </summary>
        public Type21_ContextVideo() { }

        /// <summary>
        /// Parses the children straight away, including the nested capture detail's own children.
        /// </summary>
        public Type21_ContextVideo(XRoot root, uint recType) : base(root, recType)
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
                if (node.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999));
                    continue;
                }
                // Video uses the biometric capture detail, which parses a date child as
                // CaptureDateBase, rather than the image capture detail.
                if (node.FullyQualifiedName() == Type21_BiometricCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type21_BiometricCaptureDetail(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == ImageSegmentBase.Info.FullyQualifiedElementName)
                {
                    // The segment is built with "ASP", matching the image container.
                    Elements.Add(new ImageSegmentBase(node, RecordType, "ASP"));
                    continue;
                }
                if (node.FullyQualifiedName() == SharedConstants.CommentId)
                    continue;
                // Unknown children are kept as unsupported, not dropped.
                Elements.Add(new UnsupportedElement(node, RecordType));
            }
        }
    }
}
