/*
 * Parses a SourceAudio element: the constructor gives the node and record type to
 * ContainerElement, and Refine turns each child into an entry in Elements. Only two child kinds
 * are recognised: a base64 binary object and a biometric capture detail, which parses its own
 * subtree when it is constructed. Every other child, except one named SharedConstants.CommentId,
 * is kept as an UnsupportedElement.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type20_PackageSourceRepresentationRecord.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type20_PackageSourceRepresentationRecord.SourceAudio
{
    #region Element
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Type20_BiometricCaptureDetail))]
    public class Type20_SourceAudio : ContainerElement
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it never calls Refine.
        /// </summary>
        public Type20_SourceAudio() { }

        public Type20_SourceAudio(XmlNode root, uint recType)
            : base(root, recType)
        {
            Refine();
        }

        public static readonly Xml_Information Info = new Xml_Information("SourceAudio", Xml_Namespace.Biom);

        #region Overrides

        public sealed override void Refine()
        {
            foreach (XmlNode xmlNode in RootNode.ChildNodes)
            {
                if (xmlNode.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // 999 is passed unchanged to BinaryBase64ObjectBase, the same value that the
                    // image and video containers pass.
                    Elements.Add(new BinaryBase64ObjectBase(xmlNode, RecordType, 999));
                }
                else if (xmlNode.Name == Type20_BiometricCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type20_BiometricCaptureDetail(xmlNode, RecordType));
                }
                else if (xmlNode.Name != SharedConstants.CommentId)
                {
                    //At least one unsupported node
                    Elements.Add(new UnsupportedElement(xmlNode, RecordType));
                }
            }
        }

        #endregion
    }
    #endregion
}
