/*
 * Parses a context image element, at construction, into base64 binary object, image capture detail
 * and image segment wrappers. A nested capture detail parses its own children when it is created.
 * Comments are skipped, and any other child becomes an UnsupportedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ImageSegment;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using XRoot = System.Xml.Linq.XElement;
using XNode = System.Xml.Linq.XNode;
using XName = System.Xml.Linq.XName;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21.ContextImage
{
    /// <summary>
    /// XmlInclude covers each type that Refine can add, for XmlSerializer.
    /// </summary>
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Type21_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageSegmentBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type21_ContextImage : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ContextImage",
                                                                          Xml_Namespace.Biom);

        /// <summary>
        /// Used by XmlSerializer; RootNode and Elements stay unset.
        /// </summary>
        public Type21_ContextImage() { }

        /// <summary>
        /// Calling Refine here means the image's children exist as soon as a parent constructs it.
        /// </summary>
        public Type21_ContextImage(XRoot root, uint recType) : base(root, recType)
        {
            Refine();
        }

        /// <summary>
        /// Sealed because the constructor calls it, so a subclass cannot replace it.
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
                // Uses the image capture detail container, which treats a date child differently
                // from the biometric capture detail used by audio and video.
                if (node.FullyQualifiedName() == Type21_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type21_ImageCaptureDetail(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == ImageSegmentBase.Info.FullyQualifiedElementName)
                {
                    // The segment wrapper receives "ASP" as an extra argument, the same value the
                    // video container passes.
                    Elements.Add(new ImageSegmentBase(node, RecordType,
                                                      "ASP"));
                    continue;
                }
                if (node.FullyQualifiedName() == SharedConstants.CommentId)
                    continue;
                // Anything unrecognised is kept as an UnsupportedElement.
                Elements.Add(new UnsupportedElement(node, RecordType));
            }
        }
    }
}
