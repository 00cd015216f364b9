/*
 * Turns one image capture detail XML element of a Type-16 record into a list of typed child
 * objects. The XElement constructor hands the node and record type to the ContainerElement base
 * and then calls Refine. Refine walks the node's direct children in document order and compares
 * each child's namespace-qualified name with the Info of the known capture-detail types. It
 * appends a matching object to Elements, and otherwise an UndefinedElement, except that the
 * comment element is dropped.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type16.ImageCaptureDetail
{
    /// <summary>
    /// The XmlInclude list names each concrete type Refine can put into Elements, so XmlSerializer
    /// can handle the polymorphic list; a child type added to Refine needs an entry here too.
    /// </summary>
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    public class Type16_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// Name and namespace this container answers to; it is also passed to each UndefinedElement
        /// built in Refine.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        /// <summary>
        /// Parameterless constructor for XmlSerializer, which needs one to create the object; it
        /// parses nothing.
        /// </summary>
        public Type16_ImageCaptureDetail()
        {
        }

        public Type16_ImageCaptureDetail(XElement root, uint recType)
            : base(root, recType)
        {
            // Parsing happens during construction, after the base constructor has run with root
            // and recType; Refine is sealed, so no subclass override can be reached through this
            // call.
            Refine();
        }

        public sealed override void Refine()
        {
            // Only direct children are visited and grandchildren are not examined here; duplicates
            // are not merged, each occurrence adds its own entry in document order.
            foreach (var element in RootNode.Elements())
            {
                // Matching uses the fully qualified name, so an element with the right local name
                // in another namespace falls through to UndefinedElement.
                if (element.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // CaptureDateBase is the only child here built with two extra text arguments,
                    // a short code and its label.
                    Elements.Add(new CaptureDateBase(element, RecordType, "UTD", "User-defined Testing Date"));
                }
                else if (element.FullyQualifiedName() == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Unrecognised children are still kept, tied to this container's Info; only an
                    // element named SharedConstants.CommentId is skipped entirely.
                    Elements.Add(new UndefinedElement(element, Info, RecordType));
                }
            }
        }
    }
}
