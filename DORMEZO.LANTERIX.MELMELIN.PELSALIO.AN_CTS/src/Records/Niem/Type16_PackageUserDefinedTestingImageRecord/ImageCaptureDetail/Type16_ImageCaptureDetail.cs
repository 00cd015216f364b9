/*
 * Builds the in-memory form of an ImageCaptureDetail XML element in the Biom namespace.
 * Constructing it from an XmlNode runs the base constructor and then Refine. Refine walks the
 * node's direct children in document order, wraps each one in the typed element class whose fully
 * qualified name it matches, and appends it to Elements. Comment nodes are skipped, and any other
 * child becomes an UndefinedElement, so no non-comment child is dropped. The XmlInclude attributes
 * name each concrete type Refine can add, so XmlSerializer can handle them through the base type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type16_PackageUserDefinedTestingImageRecord.ImageCaptureDetail
{
    /// <summary>
    /// Type 16 Fields 16.011-16.016,.018-.020
    /// Niem.Xml.Namespace.BIOM
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    public class Type16_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// Name and namespace that identify this element: Type16_TestImage compares child names
        /// against its FullyQualifiedElementName, and Refine passes it to each UndefinedElement it
        /// creates.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail",
            Utilities.NiemUtils.Xml_Namespace.Biom);

        /// <summary>
        /// Runs no Refine; XmlSerializer needs a public parameterless constructor to create the
        /// type.
        /// </summary>
        public Type16_ImageCaptureDetail()
        {
        }

        public Type16_ImageCaptureDetail(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Refine runs only after base(root, recType) has completed, and a node with no child
            // nodes adds nothing.
            Refine();
        }

        public sealed override void Refine()
        {
            // Each child is tested against the names in turn, and the first match wins. Duplicates
            // are not merged, so two CaptureLocation children give two entries, and Elements keeps
            // document order. Refine appends to Elements without clearing it.
            foreach (XmlNode node in RootNode.ChildNodes)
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
                    // This is the only child here given extra arguments: two strings passed to
                    // CaptureDateBase as they stand.
                    Elements.Add(new CaptureDateBase(node, RecordType, "UTD", "User-defined Testing Date"));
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
                else if (node.Name == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Fallback for any child that matched none of the names above and is not a
                    // comment: it is kept as an UndefinedElement tagged with this container's
                    // Info. For example, an unknown element after CaptureOrganization still
                    // appears in Elements at that position.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
