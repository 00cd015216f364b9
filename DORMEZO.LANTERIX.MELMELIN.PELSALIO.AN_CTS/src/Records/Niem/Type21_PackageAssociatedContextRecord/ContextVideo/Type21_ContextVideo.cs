/*
 * Parses the video part of an associated context record, and its XML constructor calls Refine so
 * that Elements is filled on creation. Refine walks the child nodes in order. It maps a base64
 * binary object, a biometric capture detail and an image segment to typed elements. Comment nodes
 * are skipped, and any other child becomes an UnsupportedElement. The accepted child names are the
 * same as the image container's, except that the capture detail here is the biometric one.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ImageSegment;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type21_PackageAssociatedContextRecord.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type21_PackageAssociatedContextRecord.ContextVideo
{
    /// <summary>
    /// A <c>Type21ContextVideoRecord</c> is defined by the ANSI/PELSALIO-3 standards as serialized by MELMELIN's XML schema.
    /// </summary>
    [XmlInclude(typeof(Type21_BiometricCaptureDetail))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageSegmentBase))]
    public class Type21_ContextVideo : ContainerElement
    {
        /// <summary>
        /// Name and namespace used to recognize this element's node.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ContextVideo", Xml_Namespace.Biom);

        /// <summary>
        /// Default constructor
        /// </summary>
        public Type21_ContextVideo() { }

        /// <summary>
        /// Constructor for parsing XML input.
        /// </summary>
        /// <param name="root">Root node of SourceRepresentation element.</param>
        /// <param name="recType"></param>
        public Type21_ContextVideo(XmlNode root, uint recType) : base(root, recType) { Refine(); }

        /// <summary>
        /// Refines element, one element at a time.
        /// </summary>
        public sealed override void Refine()
        {
            var childNodes = RootNode.ChildNodes;
            foreach (XmlNode node in childNodes)
            {
                if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // The 999 argument is passed to the binary object unchanged, matching the
                    // audio and image containers.
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999));
                }
                else if (node.Name == Type21_BiometricCaptureDetail.Info.FullyQualifiedElementName)
                {
                    // The nested biometric capture detail parses its own children inside its
                    // constructor before it is appended.
                    Elements.Add(new Type21_BiometricCaptureDetail(node, RecordType));
                }
                else if (node.Name == ImageSegmentBase.Info.FullyQualifiedElementName)
                {
                    // Image segments get the same "ASP" code that the image container passes.
                    Elements.Add(new ImageSegmentBase(node, RecordType, "ASP"));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Unknown children become UnsupportedElement, whereas the nested capture
                    // detail turns its unknown children into UndefinedElement.
                    Elements.Add(new UnsupportedElement(node, RecordType));
                }
            }
        }
    }
}
