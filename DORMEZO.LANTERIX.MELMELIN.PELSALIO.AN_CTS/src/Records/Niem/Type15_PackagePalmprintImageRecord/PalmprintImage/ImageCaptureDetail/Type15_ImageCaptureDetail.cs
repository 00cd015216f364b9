/*
 * Models the image capture detail container of a palmprint image by turning each child XML node
 * into a typed element object. The constructor that takes a node first records which children are
 * mandatory and then runs Refine. Refine walks the child nodes in document order and matches each
 * one by fully qualified name against the Info of a known capture element type. Each match is
 * built and appended to Elements. Comment nodes are dropped, and every other unmatched child is
 * kept as an UndefinedElement.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord.PalmprintImage.ImageCaptureDetail
{
    /// <summary>
    /// The XmlInclude list names each element type that Refine can place in Elements, so that
    /// XmlSerializer knows these derived types when it handles this container.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureLocationBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureDeviceMakeTextBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureHorizontalPixelDensityValueBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureOrganizationBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureVerticalPixelDensityValueBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureDeviceIdentificationBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureDeviceModelTextBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureDeviceSerialNumberTextBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UndefinedElement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureUTCDateTimeBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureDateBase))]
    public class Type15_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// This is the element name and namespace that identify this container. Refine also passes
        /// it to each UndefinedElement, which ties unmatched children to this parent.
        /// </summary>
        public static readonly Xml_Information Info =
            new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        #region   Constructors and Destructors

        /// <summary>
        /// This constructor does no parsing. XmlSerializer requires a public parameterless
        /// constructor on the types it creates.
        /// </summary>
        public Type15_ImageCaptureDetail()
        {
        }

        public Type15_ImageCaptureDetail(XmlNode root, uint recType) : base(root, recType)
        {
            // Only the capture date and the capture organization are listed as mandatory; every
            // other child that Refine recognizes is optional.
            MandatoryElements = new List<Xml_Information>
                {
                    CaptureDateBase.Info,
                    CaptureOrganizationBase.Info
                };
            // Refine runs last, after the base constructor has handled the root node and record
            // type, because it reads RootNode and RecordType for every child.
            Refine();
        }

        #endregion Constructors and Destructors

        #region   Methods

        /// <summary>
        /// The method is sealed, so the call from the constructor cannot reach a subclass override
        /// that would run before the subclass constructor body. The checks form an if-continue
        /// chain: the first matching name decides the type. A repeated child is added again, once
        /// for each occurrence.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode subNode in RootNode.ChildNodes)
            {
                if (subNode.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(subNode, RecordType));
                    continue;
                }
                if (subNode.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(subNode, RecordType));
                    continue;
                }
                if (subNode.Name == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // Only the capture date is built with extra arguments, the strings "PCD" and
                    // "Palmprint Capture Date"; no other capture element here receives them.
                    Elements.Add(new CaptureDateBase(subNode, RecordType, "PCD", "Palmprint Capture Date"));
                    continue;
                }
                if (subNode.Name == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(subNode, RecordType));
                    continue;
                }
                if (subNode.Name == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(subNode, RecordType));
                    continue;
                }
                if (subNode.Name == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(subNode, RecordType));
                    continue;
                }
                if (subNode.Name == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(subNode, RecordType));
                    continue;
                }
                if (subNode.Name == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(subNode, RecordType));
                    continue;
                }
                if (subNode.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(subNode, RecordType));
                    continue;
                }
                if (subNode.Name == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(subNode, RecordType));
                    continue;
                }
                if (subNode.Name == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(subNode, RecordType));
                    continue;
                }
                // Nodes whose name equals SharedConstants.CommentId are skipped and add nothing to
                // Elements.
                if (subNode.Name == Classes.SharedConstants.CommentId)
                    continue;
                // This is reached only when no known name matched. The node is kept as an
                // UndefinedElement carrying this container's Info rather than being discarded.
                Elements.Add(new UndefinedElement(subNode, Info, RecordType));
            }
        }

        #endregion Methods
    }
}
