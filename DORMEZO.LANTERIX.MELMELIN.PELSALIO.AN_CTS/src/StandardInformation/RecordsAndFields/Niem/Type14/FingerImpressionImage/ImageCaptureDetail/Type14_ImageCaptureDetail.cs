/*
 * Turns an XML capture-detail element into typed child objects for a record. The constructor that
 * takes an XElement lists capture date and capture organization as mandatory and then calls
 * Refine. Refine walks the direct children of RootNode in document order and compares each fully
 * qualified name against the Info of each known element type. On a match it adds one wrapper built
 * with the shared RecordType. Nodes named SharedConstants.CommentId are dropped, and any other
 * node is kept as an UndefinedElement.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.ImageCaptureDetail
{
    /// <summary>
    /// XmlSerializer only handles subtypes it is told about, so each concrete type that Refine can
    /// put into Elements is listed here.
    /// </summary>
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(Type14_CaptureIdentification))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    public class Type14_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// This name and namespace pair identifies this container, and Refine passes it to
        /// UndefinedElement so an unknown child records which parent it was found under.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail",
            Xml_Namespace.Biom);

        #region Constructors

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this path does not call Refine,
        /// so it parses no child nodes.
        /// </summary>
        public Type14_ImageCaptureDetail()
        {
        }

        /// <summary>
        /// The base constructor runs first, so RootNode and RecordType are set before the mandatory
        /// list is assigned and Refine reads them.
        /// </summary>
        public Type14_ImageCaptureDetail(XElement root, uint recType)
            : base(root, recType)
        {
            // Only these two children are declared mandatory; every other recognised child is
            // optional here.
            MandatoryElements = new List<Xml_Information>
            {
                CaptureDateBase.Info,
                CaptureOrganizationBase.Info
            };
            Refine();
        }

        #endregion Constructors

        /// <summary>
        /// Sealing matters because the constructor calls this virtual method; a subclass override
        /// would otherwise run before that subclass's own constructor body.
        /// </summary>
        public sealed override void Refine()
        {
            // Only direct children are examined, and each one produces at most one added entry, so
            // a repeated child yields one entry per occurrence.
            foreach (XElement node in RootNode.Elements())
            {
                //if node is Type14_CaptureLocation
                if (node.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    // The continue after each match ends the checks for that node, so the first
                    // matching branch wins.
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                    continue;
                }
                //if node is Type14_CaptureUTCDateTime
                if (node.FullyQualifiedName() == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                    continue;
                }
                //if node is Type14_CaptureDate
                if (node.FullyQualifiedName() == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // Unlike the other wrappers, the date wrapper receives two extra strings that
                    // label it for this record type.
                    Elements.Add(new CaptureDateBase(node, RecordType, "FCD",
                        "Fingerprint Capture Date"));
                    continue;
                }
                //if node is Type14_CaptureDeviceIdentification
                if (node.FullyQualifiedName() == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(node, RecordType));
                    continue;
                }
                //if node is Type14_CaptureDeviceMakeText
                if (node.FullyQualifiedName() == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(node, RecordType));
                    continue;
                }
                //if node is Type14_CaptureDeviceModelText
                if (node.FullyQualifiedName() == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(node, RecordType));
                    continue;
                }
                //if node is Type14_CaptureDeviceSerialNumberText
                if (node.FullyQualifiedName() == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(node, RecordType));
                    continue;
                }
                //if node is Type14_CaptureHorizontalPixelDensityValue
                if (node.FullyQualifiedName() == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(node, RecordType));
                    continue;
                }
                //if node is Type14_CaptureOrganization
                if (node.FullyQualifiedName() == Niem.Common.Groups.CaptureOrganization.CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                    continue;
                }
                //if node is Type14_CaptureVerticalPixelDensityValue
                if (node.FullyQualifiedName() == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(node, RecordType));
                    continue;
                }
                //if node is Type14_CaptureDeviceMonitoringModeCode
                if (node.FullyQualifiedName() == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(node, RecordType));
                    continue;
                }
                //if node is Type14_CaptureIdentification
                if (node.FullyQualifiedName() == Type14_CaptureIdentification.Info.FullyQualifiedElementName)
                {
                    // Type14_CaptureIdentification is the only record-specific class here; the
                    // other matches use shared base types.
                    Elements.Add(new Type14_CaptureIdentification(node, RecordType));
                    continue;
                }
                // Nodes with this name are skipped without adding anything, so they never reach
                // the UndefinedElement fallback.
                if (node.FullyQualifiedName() == SharedConstants.CommentId)
                {
                    continue;
                }
                // An unrecognised child is kept rather than dropped, wrapped together with this
                // container's Info and the record type.
                Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
