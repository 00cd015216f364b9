/*
 * Container for a context-audio node. Its constructor stores the record type and then parses the
 * children. A Base64 binary object child is built with field number 999, and a biometric capture
 * detail child gets its own typed element. Comment nodes are skipped, and every other child
 * becomes an UnsupportedElement rather than an UndefinedElement.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type21_PackageAssociatedContextRecord.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type21_PackageAssociatedContextRecord.ContextAudio
{
    [System.Xml.Serialization.XmlInclude(typeof(Type21_BiometricCaptureDetail))]
    [System.Xml.Serialization.XmlInclude(typeof(UnsupportedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(BinaryBase64ObjectBase))]
    public class Type21_ContextAudio : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ContextAudio", Xml_Namespace.Biom);

        public Type21_ContextAudio() : base()
        {
        }
        /// <summary>
        /// Parse runs after the base constructor has stored RecordType, which every created child
        /// receives.
        /// </summary>
        public Type21_ContextAudio(System.Xml.XmlNode root, uint recType) : base(root, recType)
        {
            Parse();
        }
        /// <summary>
        /// The method is sealed, so subclasses can't change which children become typed elements
        /// and which become UnsupportedElement.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (System.Xml.XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999)); 
                else if (node.Name == Type21_BiometricCaptureDetail.Info.FullyQualifiedElementName)
                    Elements.Add(new Type21_BiometricCaptureDetail(node, RecordType));
                else if (node.Name != An2K11_Xml.CommentId) 
                    Elements.Add(new UnsupportedElement(node, RecordType));
            }
        }
    }
}
