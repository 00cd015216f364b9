/*
 * Wraps an image-capture-detail XML element and turns each of its children into a typed element
 * object. The XElement constructor hands the node to ContainerElement, sets which children are
 * mandatory and then runs Refine. Refine walks the direct children in document order and adds one
 * wrapper per child to the shared Elements list, chosen by fully qualified name. A parent
 * container such as Type13_PalmprintImage creates this class when it meets a child whose name
 * matches Info, so the nested tree is built in the same pass as the parent's.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.ImageCaptureDetail
{
    /// <summary>
    /// XmlSerializer only handles derived types it is told about, so these attributes list every
    /// concrete class that Refine may place in Elements; a new child class added to Refine also
    /// needs an entry here.
    /// </summary>
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    public class Type13_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// This name and namespace let a parent recognise this element among its children, and they
        /// are passed to each UndefinedElement as the owning container.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail",
                                                                          Xml_Namespace.Biom);

        /// <summary>
        /// This parameterless constructor exists for serialization; it sets no root node and does
        /// not run Refine.
        /// </summary>
        public Type13_ImageCaptureDetail()
        {
        }

        public Type13_ImageCaptureDetail(XElement root, uint recType) : base(root, recType)
        {
            // Only the capture date and the capture organization are required here; the list is
            // assigned before Refine runs.
            MandatoryElements = new List<Xml_Information> { CaptureDateBase.Info, CaptureOrganizationBase.Info };
            Refine();
        }

        /// <summary>
        /// It is sealed so that the call from the constructor cannot reach a further override in a
        /// subclass. Refine only appends and never clears Elements, so a second call adds each
        /// child again.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XElement element in RootNode.Elements())
            {
                // Each child is tested against the known names in this order, and the first match
                // wins. A capture date child becomes a CaptureDateBase, the only wrapper given
                // extra text arguments here. A comment node matches nothing and is dropped by the
                // last test. Any other unknown name becomes an UndefinedElement tied to this
                // container's Info.
                if (element.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureLocationBase(element, RecordType));
                else if (element.FullyQualifiedName() == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureUTCDateTimeBase(element, RecordType));
                else if (element.FullyQualifiedName() == CaptureDateBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDateBase(element, RecordType, "LCD", "Latent Capture Date"));
                else if (element.FullyQualifiedName() == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceIdentificationBase(element, RecordType));
                else if (element.FullyQualifiedName() == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceMakeTextBase(element, RecordType));
                else if (element.FullyQualifiedName() == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceModelTextBase(element, RecordType));
                else if (element.FullyQualifiedName() == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(element, RecordType));
                else if (element.FullyQualifiedName() == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(element, RecordType));
                else if (element.FullyQualifiedName() == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureOrganizationBase(element, RecordType));
                else if (element.FullyQualifiedName() == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(element, RecordType));
                else if (element.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(element, Info, RecordType));
            }
        }
    }
}
