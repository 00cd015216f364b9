/*
 * Holds the biometric capture detail group that the context audio and video containers nest inside
 * themselves. The XML constructor calls Refine, which walks RootNode.ChildNodes in order and
 * appends one entry to Elements for each child that is not a comment. Location, UTC date-time,
 * date and organization children get their typed classes. Any other name becomes an
 * UndefinedElement built with this element's Info. The parameterless constructor does no parsing.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type21_PackageAssociatedContextRecord.BiometricCaptureDetail
{
    /// <summary>
    /// A <c>Type21BiometricCaptureDetailRecord</c> is defined by the ANSI/PELSALIO-3 standards as serialized by MELMELIN's XML schema.
    /// </summary>
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    public class Type21_BiometricCaptureDetail : ContainerElement
    {
        /// <summary>
        /// Name and namespace that the audio and video containers compare against child node names
        /// before building this type.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("BiometricCaptureDetail", Xml_Namespace.Biom);

        /// <summary>
        /// Default constructor
        /// </summary>
        public Type21_BiometricCaptureDetail() { }

        /// <summary>
        /// Constructor using nodes in XML file
        /// </summary>
        /// <param name="root">Root node of Biometric_Capture_Detail element</param>
        /// <param name="recType"></param>
        public Type21_BiometricCaptureDetail(XmlNode root, uint recType) : base(root, recType)
        {
            // Parsing happens inside the constructor, so a parent receives an instance whose
            // children are already in Elements.
            Refine();
        }

        /// <summary>
        /// Refines the element, processing child nodes
        /// </summary>
        public sealed override void Refine()
        {
            var childNodes = RootNode.ChildNodes;
            foreach (XmlNode node in childNodes)
            {
                if (node.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                }
                else if (node.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                }
                else if (node.Name == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // Only the date child is given the fixed code and label passed here; the other
                    // children receive just the node and record type.
                    Elements.Add(new CaptureDateBase(node, RecordType, "ACD", "Associated Context Date"));
                }
                else if (node.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                }
                else if(node.Name != SharedConstants.CommentId)
                {
                    // Unrecognized children receive this element's Info along with the node, so
                    // the undefined entry is built with BiometricCaptureDetail's naming details.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
