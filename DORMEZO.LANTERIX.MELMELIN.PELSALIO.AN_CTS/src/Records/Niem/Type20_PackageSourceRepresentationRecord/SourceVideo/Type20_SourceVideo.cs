/*
 * Parses a SourceVideo element: the constructor hands the node and record type to
 * ContainerElement, then Refine turns each child, in document order, into an entry in Elements. It
 * recognises a base64 binary object, an image segment and a biometric capture detail, which parses
 * its own children when constructed. Any other child except one named SharedConstants.CommentId is
 * kept as an UnsupportedElement.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ImageSegment;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type20_PackageSourceRepresentationRecord.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type20_PackageSourceRepresentationRecord.SourceVideo
{
    #region Element
    [XmlInclude(typeof(ImageSegmentBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(Type20_BiometricCaptureDetail))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    public class Type20_SourceVideo : ContainerElement
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; Refine does not run, so no children are
        /// read.
        /// </summary>
        public Type20_SourceVideo() { }

        public Type20_SourceVideo(XmlNode root, uint recType)
            : base(root, recType)
        {
            Refine();
        }

        public static readonly Xml_Information Info = new Xml_Information("SourceVideo", Xml_Namespace.Biom);

        #region Overrides

        public sealed override void Refine()
        {
            foreach (XmlNode xmlNode in RootNode.ChildNodes)
            {
                if (xmlNode.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new BinaryBase64ObjectBase(xmlNode, RecordType, 999));
                }
                else if (xmlNode.Name == Type20_BiometricCaptureDetail.Info.FullyQualifiedElementName)
                {
                    // Builds the same biometric capture detail class that SourceAudio uses, so a
                    // change to that class affects both containers.
                    Elements.Add(new Type20_BiometricCaptureDetail(xmlNode, RecordType));
                }
                else if (xmlNode.Name == ImageSegmentBase.Info.FullyQualifiedElementName)
                {
                    // "RTV" matches the tag that Type20_SourceImage passes for its image segment;
                    // changing one without the other makes the two containers build segments
                    // differently.
                    Elements.Add(new ImageSegmentBase(xmlNode, RecordType, "RTV"));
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
