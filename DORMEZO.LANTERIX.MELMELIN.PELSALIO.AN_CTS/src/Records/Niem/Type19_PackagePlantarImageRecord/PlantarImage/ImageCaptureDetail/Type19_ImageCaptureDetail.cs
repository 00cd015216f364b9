/*
 * Parses the capture detail block of a plantar image into typed elements. The constructor that
 * takes a node calls Refine straight away. Refine checks each direct child's name against the
 * fully qualified names in the known types' Info and, in document order, adds location, date and
 * time, device, density, organization and monitoring mode elements to Elements. Unknown children
 * become UndefinedElement entries tagged with this container's Info, and nodes named
 * SharedConstants.CommentId are skipped.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type19_PackagePlantarImageRecord.PlantarImage.ImageCaptureDetail
{ 
    /// <summary>
    /// The twelve types listed are exactly the ones Refine can add, which XmlSerializer needs in
    /// order to write Elements, so any new branch needs an entry here.
    /// </summary>
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    public class Type19_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// Besides naming the element, this Info is handed to every UndefinedElement created below,
        /// so unknown children carry this block's identity.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom); // set element information

        /// <summary>
        /// For XmlSerializer; it runs no Refine, so Elements gets nothing from XML.
        /// </summary>
        public Type19_ImageCaptureDetail()
        {
        }
        public Type19_ImageCaptureDetail(XmlNode root,uint recType) : base(root,recType)
        {
            Refine();
        }

        /// <summary>
        /// Sealed since the constructor calls it, so no subclass can change what runs during
        /// construction. It appends to Elements without clearing it first, a child name that
        /// appears twice yields two entries, and the first matching branch wins.
        /// </summary>
        public sealed override void Refine()
        {
            // refine child elements
            foreach (XmlNode childElementRootInNode in RootNode.ChildNodes)
            {
                // Plantar Capture Location
                if ( childElementRootInNode.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(childElementRootInNode,RecordType));
                }
                // Plantar Capture Date Time
                else if ( childElementRootInNode.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    // A UTC date time and a plain date are matched separately, so a node may carry
                    // either or both, and each becomes its own element.
                    Elements.Add(new CaptureUTCDateTimeBase(childElementRootInNode,RecordType));
                }
                // Plantar Capture Date
                else if ( childElementRootInNode.Name == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // Capture date is the only child given extra arguments, a short code and a
                    // readable label, passed straight to its constructor.
                    Elements.Add(new CaptureDateBase(childElementRootInNode, RecordType, "PCD", "Plantar Capture Date"));
                }
                // Plantar Capture Device
                else if (childElementRootInNode.Name == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(childElementRootInNode,RecordType));
                }
                // CaptureDeviceMake
                else if ( childElementRootInNode.Name == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    // When they sit directly under this node, make, model and serial number are
                    // read here as separate siblings, apart from any device identification
                    // element.
                    Elements.Add(new CaptureDeviceMakeTextBase(childElementRootInNode,RecordType));
                }
                // CaptureDeviceModel
                else if ( childElementRootInNode.Name == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(childElementRootInNode,RecordType));
                }
                // CaptureDeviceSerialNumber
                else if ( childElementRootInNode.Name == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(childElementRootInNode,RecordType));
                }
                // Plantar Capture Resolution Horizontal
                else if ( childElementRootInNode.Name == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(childElementRootInNode,RecordType));
                }
                // Plantar Capture Organization
                else if ( childElementRootInNode.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(childElementRootInNode,RecordType));
                }
                // Plantar Capture Resolution Vertical
                else if ( childElementRootInNode.Name == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(childElementRootInNode,RecordType));
                }
                // Plantar Capture Device Monitoring Mode
                else if ( childElementRootInNode.Name == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(childElementRootInNode,RecordType));
                }
                // Comment element
                else if (childElementRootInNode.Name != SharedConstants.CommentId)
                {
                    // Unlike the Type 18 containers, which use UnsupportedElement without the
                    // parent's details, unknown children here become UndefinedElement and receive
                    // Info as well as RecordType.
                    Elements.Add(new UndefinedElement(childElementRootInNode, Info, RecordType));
                }
            }
        }
    }
}
