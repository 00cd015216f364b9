/*
 * Turns a context-video XML node into a list of typed child elements, choosing a wrapper per child
 * by comparing its node name with each known type's fully qualified element name. The XML
 * constructor parses straight away, while the parameterless one leaves Elements empty. Children
 * matching no known name become UnsupportedElement, and comment nodes are dropped.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ImageSegment;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type21_PackageAssociatedContextRecord.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type21_PackageAssociatedContextRecord.ContextVideo {
    /// <summary>
    /// XmlInclude lets XmlSerializer handle these derived element types when they appear in
    /// Elements.
    /// </summary>
    [XmlInclude(typeof(ImageSegmentBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(Type21_BiometricCaptureDetail))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    public class Type21_ContextVideo : ContainerElement {
        public static readonly Xml_Information Info = new Xml_Information("ContextVideo", Xml_Namespace.Biom);

        public Type21_ContextVideo() { }

        public Type21_ContextVideo(XmlNode root, uint recType) : base(root, recType) {
            Parse();
        }

        /// <summary>
        /// Child order is kept in Elements, and each child is wrapped once because every match
        /// continues to the next node.
        /// </summary>
        public sealed override void Parse() {
            foreach (XmlNode e in RootNode.ChildNodes) {
                if (e.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new BinaryBase64ObjectBase(e, RecordType, 999));
                    continue;
                }

                if (e.Name == Type21_BiometricCaptureDetail.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type21_BiometricCaptureDetail(e, RecordType));
                    continue;
                }

                if (e.Name == ImageSegmentBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new ImageSegmentBase(e, RecordType, "ASP"));
                    continue;
                }

                // Any other node is kept as unsupported rather than discarded, so it still appears
                // in Elements.
                if (e.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UnsupportedElement(e, RecordType));
            }
        }
    }
}
