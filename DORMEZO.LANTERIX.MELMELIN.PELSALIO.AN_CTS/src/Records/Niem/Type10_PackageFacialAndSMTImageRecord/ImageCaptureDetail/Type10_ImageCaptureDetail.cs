/*
 * Wraps one image capture detail XML element and turns each of its child nodes into a typed
 * element object. The XML constructor first records which children are mandatory, then calls
 * Refine. Refine walks the children in document order and appends one wrapper per node to
 * Elements. Known children are matched by fully qualified element name. Any other node, except one
 * named by the comment constant, is kept as an UndefinedElement tagged with this container's Info.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageCaptureDetail {
    /// <summary>
    /// Registers every child type that Refine can create with XmlSerializer, so the serializer
    /// knows these derived types when this object is serialized.
    /// </summary>
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    public class Type10_ImageCaptureDetail : ContainerElement {
        #region _info
        /// <summary>
        /// Element name and namespace shared by all instances; Refine also passes it to
        /// UndefinedElement for unrecognized children.
        /// </summary>
        public static readonly Xml_Information Info =
        new Xml_Information(
            "ImageCaptureDetail",
            Xml_Namespace.Biom);
        #endregion _info

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; it sets no mandatory list and
        /// builds no children.
        /// </summary>
        public Type10_ImageCaptureDetail() : base() {

        }

        public Type10_ImageCaptureDetail(
            XmlNode root,
            uint recType) : base(root, recType) {
            // Capture date and capture organization are the only children listed as mandatory, and
            // only objects built from XML carry this list.
            MandatoryElements = new System.Collections.Generic.List<Xml_Information>() {
                CaptureDateBase.Info,
                CaptureOrganizationBase.Info
            };
            // Refine is sealed in this class, so this call runs exactly the matching logic below
            // and never a subclass version.
            Refine();
        }

        public sealed override void Refine() {
            // Children are visited in document order and each match appends a new object. A
            // repeated element yields two entries, and nothing here checks for duplicates or for a
            // missing mandatory child.
            foreach (XmlNode node in RootNode.ChildNodes) {
                if (node.Name == CaptureLocationBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                } else if (node.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                } else if (node.Name == CaptureDateBase.Info.FullyQualifiedElementName) {
                    // The capture date is the only child built with two extra string arguments;
                    // the other capture elements get just the node and record type.
                    Elements.Add(new CaptureDateBase(node, RecordType, "PHD", "Photo Capture Date"));
                } else if (node.Name == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new CaptureDeviceIdentificationBase(node, RecordType));
                } else if (node.Name == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new CaptureDeviceMakeTextBase(node, RecordType));
                } else if (node.Name == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new CaptureDeviceModelTextBase(node, RecordType));
                } else if (node.Name == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(node, RecordType));
                } else if (node.Name == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(node, RecordType));
                } else if (node.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                } else if (node.Name == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(node, RecordType));
                } else if (node.Name == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(node, RecordType));
                } else if (node.Name != Classes.SharedConstants.CommentId) {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
