/*
 * Wraps a source video XML element as a container whose Elements list is built by Refine from the
 * direct children. Refine handles base64 binary data and a biometric capture detail as the audio
 * container does, and also handles image segments. Any other child, except the comment element,
 * becomes an UnsupportedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ImageSegment;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20.SourceVideo
{
    /// <summary>
    /// Every wrapper type Refine can add is listed so that XmlSerializer accepts it inside
    /// Elements.
    /// </summary>
    [XmlInclude(typeof(ImageSegmentBase))]
    [XmlInclude(typeof(Type20_BiometricCaptureDetail))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type20_SourceVideo : ContainerElement
    {
        /// <summary>
        /// Used by XmlSerializer; leaves Elements unfilled by Refine.
        /// </summary>
        public Type20_SourceVideo() {}

        public Type20_SourceVideo(XElement root, uint recType) : base(root, recType)
        {
            // Runs Refine once the base constructor has taken root and recType.
            Refine();
        }

        public static readonly Xml_Information Info = new Xml_Information(@"SourceVideo", Xml_Namespace.Biom);

        public sealed override void Refine()
        {
            foreach(XElement child in RootNode.Elements())
            {
                // Name checks run in order, and the first match wins. ImageSegment children also
                // receive the fixed string "RTV", and binary data receives 999. Comment elements
                // are skipped without adding an entry.
                if(child.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    Elements.Add(new BinaryBase64ObjectBase(child, RecordType, 999));
                else if (child.FullyQualifiedName() == Type20_BiometricCaptureDetail.Info.FullyQualifiedElementName)
                    Elements.Add(new Type20_BiometricCaptureDetail(child, RecordType));
                else if (child.FullyQualifiedName() == ImageSegmentBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageSegmentBase(child, RecordType, "RTV"));
                else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UnsupportedElement(child, RecordType));
            }
        }
    }
}
