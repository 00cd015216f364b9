/*
 * Parses a context audio element, at construction, into its base64 binary object and biometric
 * capture detail children. Comment nodes are skipped, and any other child becomes an
 * UnsupportedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using XRoot = System.Xml.Linq.XElement;
using XNode = System.Xml.Linq.XNode;
using XName = System.Xml.Linq.XName;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21.ContextAudio
{
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Type21_BiometricCaptureDetail))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type21_ContextAudio : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ContextAudio",
                                                                          Xml_Namespace.Biom);

        /// <summary>
        /// Used by XmlSerializer; nothing is parsed.
        /// </summary>
        public Type21_ContextAudio() { }

        /// <summary>
        /// Refine runs here, and a capture detail child parses its own children in its own
        /// constructor, so the whole subtree is built in one pass.
        /// </summary>
        public Type21_ContextAudio(XRoot root, uint recType) : base(root, recType)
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
                    // The extra argument 999 is passed to BinaryBase64ObjectBase as given.
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999));
                    continue;
                }
                if (node.FullyQualifiedName() == Type21_BiometricCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type21_BiometricCaptureDetail(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == SharedConstants.CommentId)
                    continue;
                // Unlike the capture detail containers, this one stores unknown children as
                // unsupported rather than undefined.
                Elements.Add(new UnsupportedElement(node, RecordType));
            }
        }
    }
}
