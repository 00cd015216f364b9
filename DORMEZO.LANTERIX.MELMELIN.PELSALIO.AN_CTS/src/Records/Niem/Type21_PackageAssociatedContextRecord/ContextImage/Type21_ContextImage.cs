/*
 * Parses the image part of an associated context record, and its XML constructor calls Refine so
 * that Elements is filled on creation. Refine walks the child nodes in document order. It maps a
 * base64 binary object, an image capture detail and an image segment to their typed classes.
 * Comment nodes are skipped, and every other child becomes an UnsupportedElement. The nested
 * Type21_ImageCaptureDetail parses its own children as it is built, so the tree below this element
 * is complete once the constructor returns.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ImageSegment;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type21_PackageAssociatedContextRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type21_PackageAssociatedContextRecord.ContextImage
{
    /// <summary>
    /// A <c>Type21ContextImageRecord</c> is defined by the ANSI/PELSALIO-3 standards as serialized by MELMELIN's XML schema.
    /// </summary>
    [XmlInclude(typeof(ImageSegmentBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(Type21_ImageCaptureDetail))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    public class Type21_ContextImage : ContainerElement
    {
        /// <summary>
        /// Name and namespace used to recognize this element's node.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ContextImage", Xml_Namespace.Biom);

        /// <summary>
        /// Default constructor
        /// </summary>
        public Type21_ContextImage() { }

        /// <summary>
        /// Contructor for parsing XML input
        /// </summary>
        /// <param name="root">Root node</param>
        /// <param name="recType"></param>
        public Type21_ContextImage(XmlNode root, uint recType) : base(root, recType) { Refine(); }

        /// <summary>
        /// Refines element, including children elements.
        /// </summary>
        public sealed override void Refine()
        {
            var childNodes = RootNode.ChildNodes;
            foreach (XmlNode node in childNodes)
            {
                if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // The 999 argument is passed to the binary object unchanged, the same value
                    // the audio and video containers use.
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999));
                }
                else if (node.Name == Type21_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    // Image context uses the image capture detail type; audio and video use the
                    // biometric capture detail instead.
                    Elements.Add(new Type21_ImageCaptureDetail(node, RecordType));
                }
                else if (node.Name == ImageSegmentBase.Info.FullyQualifiedElementName)
                {
                    // The segment is built with the fixed code "ASP", which the video container
                    // also passes.
                    Elements.Add(new ImageSegmentBase(node, RecordType, "ASP"));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Any other non-comment child is kept as UnsupportedElement, so nothing except
                    // comments is lost from Elements.
                    Elements.Add(new UnsupportedElement(node, RecordType));
                }
            }
        }
    }
}
