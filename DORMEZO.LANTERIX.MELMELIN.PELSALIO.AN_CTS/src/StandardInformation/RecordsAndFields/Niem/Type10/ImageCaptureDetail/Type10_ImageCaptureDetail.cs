/*
 * Parses an image capture detail XML element into typed child wrappers. The XML constructor first
 * sets the mandatory child list and then calls Refine. Refine walks the root's direct children in
 * document order and appends one wrapper per child to the inherited Elements list, passing the
 * inherited RecordType to each. A child whose fully qualified name matches no known kind becomes
 * an UndefinedElement tagged with this container's Info. A child whose name equals
 * SharedConstants.CommentId is dropped.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCaptureDetail
{
    /// <summary>
    /// Registers each of the twelve element types that Refine can place in Elements as a known type
    /// for XmlSerializer. A new branch added to Refine needs a matching attribute here.
    /// </summary>
    [XmlInclude(typeof (CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof (CaptureLocationBase))]
    [XmlInclude(typeof (CaptureUTCDateTimeBase))]
    [XmlInclude(typeof (CaptureDateBase))]
    [XmlInclude(typeof (CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof (CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof (CaptureOrganizationBase))]
    [XmlInclude(typeof (CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof (CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (CaptureDeviceModelTextBase))]
    [XmlInclude(typeof (CaptureDeviceMakeTextBase))]
    public class Type10_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// Gives the name and namespace of this container. Refine also passes it to
        /// UndefinedElement, so unrecognized children are tagged with this parent.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        /// <summary>
        /// This parameterless constructor is needed for XmlSerializer to create the type. It leaves
        /// MandatoryElements unset and parses no children.
        /// </summary>
        public Type10_ImageCaptureDetail()
        {
        }

        public Type10_ImageCaptureDetail(XElement root, uint recType) : base(root, recType)
        {
            // Only the capture date and capture organization kinds are listed as mandatory; every
            // other kind handled by Refine is absent from this list.
            MandatoryElements = new List<Xml_Information> {CaptureDateBase.Info, CaptureOrganizationBase.Info};
            Refine();
        }

        /// <summary>
        /// The method is sealed because the constructor calls it. Each child is compared against
        /// the known names in a fixed order, and the first equal name decides its wrapper, so a
        /// child is added at most once. Repeated children with the same name each become a separate
        /// entry. A root with no child elements adds nothing.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XElement childNode in RootNode.Elements())
            {
                if (childNode.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // Only the date wrapper gets extra arguments: the code "PHD" and the label
                    // "Photo Capture Date", which go to CaptureDateBase.
                    Elements.Add(new CaptureDateBase(childNode, RecordType, "PHD", "Photo Capture Date"));
                }
                else if (childNode.FullyQualifiedName() == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(childNode, Info, RecordType));
                }
            }
        }
    }
}
