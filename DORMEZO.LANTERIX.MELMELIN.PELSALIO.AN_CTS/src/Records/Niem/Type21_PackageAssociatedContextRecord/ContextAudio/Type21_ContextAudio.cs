/*
 * Parses the audio part of an associated context record and fills Elements immediately, because
 * the XML constructor calls Refine. Refine walks the child nodes in order. A base64 binary object
 * becomes BinaryBase64ObjectBase, and a capture detail becomes a nested
 * Type21_BiometricCaptureDetail, which parses its own subtree while it is being built. Comment
 * nodes are skipped, and any other child becomes an UnsupportedElement, so each non-comment child
 * yields exactly one entry.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type21_PackageAssociatedContextRecord.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type21_PackageAssociatedContextRecord.ContextAudio
{
    /// <summary>
    /// A <c>Type21ContextAudioRecord</c> is defined by the ANSI/PELSALIO-3 standards as serialized by MELMELIN's XML schema.
    /// </summary>
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(Type21_BiometricCaptureDetail))]
    public class Type21_ContextAudio : ContainerElement
    {
        /// <summary>
        /// Name and namespace used to match this element's XML node.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ContextAudio", Xml_Namespace.Biom);

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Type21_ContextAudio() { }

        /// <summary>
        /// Constructor for parsing XML input.
        /// </summary>
        /// <param name="root">Root node of SourceRepresentation element.</param>
        /// <param name="recType"></param>
        public Type21_ContextAudio(XmlNode root, uint recType) : base(root, recType) { Refine(); }

        /// <summary>
        /// Refines element, one node at a time.
        /// </summary>
        public sealed override void Refine()
        {
            var childNodes = RootNode.ChildNodes;
            foreach (XmlNode node in childNodes)
            {
                if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // The 999 argument goes to the binary object unchanged; the image and video
                    // containers pass the same value.
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999));
                }
                else if (node.Name == Type21_BiometricCaptureDetail.Info.FullyQualifiedElementName)
                {
                    // Constructing the nested detail parses its whole subtree before it is added
                    // here.
                    Elements.Add(new Type21_BiometricCaptureDetail(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Unrecognized children are kept as UnsupportedElement rather than dropped,
                    // and they keep their position among the other entries.
                    Elements.Add(new UnsupportedElement(node, RecordType));
                }
            }
        }
    }
}
