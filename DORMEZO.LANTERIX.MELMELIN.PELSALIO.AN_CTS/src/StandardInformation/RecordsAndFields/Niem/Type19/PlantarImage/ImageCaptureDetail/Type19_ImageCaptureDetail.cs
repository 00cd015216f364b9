/*
 * Converts an image-capture-detail XML container into a list of typed elements. The constructor
 * that takes an XElement calls Refine right away. Refine walks the direct children of RootNode in
 * document order and compares each child's fully qualified name against the Info of the known
 * capture element classes. It wraps each match in that class and passes along RecordType. A child
 * whose name equals SharedConstants.CommentId is dropped, and any other child becomes an
 * UndefinedElement that carries this container's Info. The XmlInclude list tells XmlSerializer
 * which derived element types may appear in Elements.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
#region created

// 2016/02/09 10:34

#endregion

using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using ContainerElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.ContainerElement;
using Element = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.Element;
using UnsupportedElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UnsupportedElement;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type19.PlantarImage.ImageCaptureDetail
{
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    public class Type19_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// The name ImageCaptureDetail in the Biom namespace. The parent plantar image matches
        /// children against this to decide when to build this container, and undefined children
        /// here are tagged with it.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        /// <summary>
        /// Needed by XmlSerializer, which needs a parameterless constructor. This constructor does
        /// not call Refine itself, so Elements is filled only by deserialization.
        /// </summary>
        public Type19_ImageCaptureDetail()
        {
        }

        /// <summary>
        /// Refine reads RootNode and RecordType, so it has to run after the base constructor has
        /// been given root and recType. Because Refine is sealed, this call from the constructor
        /// cannot reach an override in a further subclass.
        /// </summary>
        public Type19_ImageCaptureDetail(XElement root, UInt32 recType) : base(root, recType)
        {
            Refine();
        }

        /// <summary>
        /// Refine converts each Xml Element included by this class from XElement to Element, actually they are being
        /// set to more Type specific derivations of the Element class (eg Tag_type_1) Unrecognized Fields/XElement
        /// sought will be left alone and will generate warnings.
        /// </summary>
        public sealed override void Refine()
        {
            // Each child produces at most one entry, and entries are appended in document order.
            // Refine never clears Elements, so a second call would add every child again.
            foreach (XElement xElement in RootNode.Elements())
            {
                if (xElement.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // Unlike every other branch, the capture date gets two extra string arguments
                    // that this record supplies, "PCD" and "Plantar Capture Date".
                    Elements.Add(new CaptureDateBase(xElement, RecordType, "PCD", "Plantar Capture Date"));
                }
                else if (xElement.FullyQualifiedName() == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // An unmatched child is kept rather than discarded. It is wrapped with this
                    // container's Info, so the entry records ImageCaptureDetail as the context
                    // where it turned up.
                    Elements.Add(new UndefinedElement(xElement, Info,RecordType));
                }
            }
        }
    }
}
