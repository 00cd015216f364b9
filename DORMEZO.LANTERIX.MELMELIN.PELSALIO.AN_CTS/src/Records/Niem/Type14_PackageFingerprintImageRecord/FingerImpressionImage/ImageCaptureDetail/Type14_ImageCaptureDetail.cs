/*
 * Builds the image capture detail container from its XML node. The constructor records
 * CaptureDateBase and CaptureOrganizationBase as required children and calls Refine, which
 * dispatches each direct child by its fully qualified name to one of twelve element types and adds
 * them to Elements in document order. Children that are themselves containers, such as
 * Type14_CaptureIdentification, parse their own subtree in their constructors, so building this
 * object builds the whole nested tree. Comment nodes are skipped and any other child becomes an
 * UndefinedElement tagged with this class's Info.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using ElementType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes.ContainerElement;
using SharedConstants = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.SharedConstants;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.ImageCaptureDetail
{
    /// <summary>
    /// XmlInclude lists the types that may appear among this container's children so XmlSerializer
    /// can write them; a new branch in Refine also needs a matching attribute here.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof(Type14_CaptureIdentification))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    public class Type14_ImageCaptureDetail : ElementType
    {
        /// <summary>
        /// Passed to every UndefinedElement this class creates, so unknown children are reported
        /// under ImageCaptureDetail.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it reads no XML.
        /// </summary>
        public Type14_ImageCaptureDetail()
        {
        }

        public Type14_ImageCaptureDetail(XmlNode root, uint recType) : base(root, recType)
        {
            // This list only names the required children; nothing in this class checks that a
            // CaptureDate or CaptureOrganization child was actually present.
            MandatoryElements = new List<Xml_Information>()
            {
                CaptureDateBase.Info,
                CaptureOrganizationBase.Info
            };

            // No field number or mnemonic is set here, and the children built in Refine receive
            // only the node and RecordType.
            Refine();
        }

        /// <summary>
        /// The branches test distinct names, so their order only matters if two Info objects ever
        /// share a name, in which case the earlier branch wins. A child that appears twice is added
        /// twice.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if(node.Name ==CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                }
                else if(node.Name ==CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                }
                else if(node.Name ==CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // Only the capture date gets the extra "FCD" and "Fingerprint Capture Date"
                    // arguments; the other children are built from the node and record type alone.
                    Elements.Add(new CaptureDateBase(node, RecordType, "FCD", "Fingerprint Capture Date"));
                }
                else if (node.Name == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(node, RecordType));
                }
                else if (node.Name == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(node, RecordType));
                }
                else if (node.Name == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(node, RecordType));
                }
                else if (node.Name == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(node, RecordType));
                }
                else if (node.Name == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(node, RecordType));
                }
                else if (node.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                }
                else if (node.Name == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(node, RecordType));
                }
                else if (node.Name==CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(node, RecordType));
                }
                else if (node.Name == Type14_CaptureIdentification.Info.FullyQualifiedElementName)
                {
                    // Type14_CaptureIdentification runs its own Refine in its constructor, so its
                    // IdentificationID children are built here as well.
                    Elements.Add(new Type14_CaptureIdentification(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Unmatched children, including known names in the wrong namespace, are kept
                    // as UndefinedElement instead of being discarded.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
