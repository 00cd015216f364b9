/*
 * Turns the children of a biometric capture detail element into capture location, UTC date-time,
 * date and organization wrappers, and parses them as soon as the object is built from XML. Comment
 * nodes are skipped. Children it does not recognise are kept as UndefinedElement, built with this
 * container's Info.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using XRoot = System.Xml.Linq.XElement;
using XNode = System.Xml.Linq.XNode;
using XName = System.Xml.Linq.XName;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21.BiometricCaptureDetail
{
    /// <summary>
    /// Registers every type that Refine can add to Elements, so XmlSerializer can handle the mixed
    /// list.
    /// </summary>
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    public class Type21_BiometricCaptureDetail : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("BiometricCaptureDetail",
                                                                          Xml_Namespace.Biom);

        /// <summary>
        /// Leaves RootNode and Elements unset; XmlSerializer needs this constructor.
        /// </summary>
        public Type21_BiometricCaptureDetail() { }

        /// <summary>
        /// Refine runs inside the constructor, so a nested container is fully parsed by the time
        /// its parent adds it.
        /// </summary>
        public Type21_BiometricCaptureDetail(XRoot root, uint recType) : base(root, recType)
        {
            Refine();
        }

        /// <summary>
        /// Sealed because the constructor calls it, so no subclass override can run on a partly
        /// built object.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var node in RootNode.Elements())
            {
                if (node.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // The date wrapper receives two extra strings, "ACD" and its long label, which
                    // are passed unchanged to CaptureDateBase.
                    Elements.Add(new CaptureDateBase(node, RecordType, "ACD", "Associated Context Date"));
                    continue;
                }
                if (node.FullyQualifiedName() == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == SharedConstants.CommentId)
                    continue;
                // An unknown child is wrapped together with this container's Info, not just the
                // node and record type.
                Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
