/*
 * Wraps a source audio XML element as a container. Refine, called from the XElement constructor,
 * turns each direct child into a wrapper in Elements: base64 binary data, a biometric capture
 * detail, or an UnsupportedElement for anything else except the comment element.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20.SourceAudio
{
    /// <summary>
    /// XmlSerializer needs these derived types listed to handle the mixed Elements list.
    /// </summary>
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Type20_BiometricCaptureDetail))]
    public class Type20_SourceAudio : ContainerElement
    {
        public Type20_SourceAudio() {}

        public Type20_SourceAudio(XElement root, uint recType) : base(root, recType)
        {
            // Reads the children only after the base constructor has taken root and recType.
            Refine();
        }

        public static readonly Xml_Information Info = new Xml_Information(@"SourceAudio", Xml_Namespace.Biom);

        public sealed override void Refine()
        {
            foreach (XElement child in RootNode.Elements())
            {
                // Unlike the image capture detail container, unknown children here become
                // UnsupportedElement rather than UndefinedElement. The value 999 is passed to the
                // binary wrapper unchanged.
                if (child.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    Elements.Add(new BinaryBase64ObjectBase(child, RecordType, 999));
                else if (child.FullyQualifiedName() == Type20_BiometricCaptureDetail.Info.FullyQualifiedElementName)
                    Elements.Add(new Type20_BiometricCaptureDetail(child, RecordType));
                else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UnsupportedElement(child, RecordType));
            }
        }
    }
}
