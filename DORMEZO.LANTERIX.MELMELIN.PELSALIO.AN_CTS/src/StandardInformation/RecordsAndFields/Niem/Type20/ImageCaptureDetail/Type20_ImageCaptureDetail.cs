/*
 * Wraps an image capture detail XML element as a container whose Elements list holds one typed
 * wrapper per direct child. The XElement constructor passes the root and record type to
 * ContainerElement and then calls Refine. Refine reads the children in document order, compares
 * each child's fully qualified name with the Info name of each known wrapper, and appends the
 * matching wrapper. Unrecognised children are kept as UndefinedElement entries, and comment
 * elements are dropped.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20.ImageCaptureDetail
{
    /// <summary>
    /// XmlSerializer must be told which derived types can appear in Elements, so a wrapper type
    /// added to Refine also needs an entry here.
    /// </summary>
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    public class Type20_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor; this one does not call Refine.
        /// </summary>
        public Type20_ImageCaptureDetail() {}

        public Type20_ImageCaptureDetail(XElement root, uint recType) : base(root, recType)
        {
            // Runs after the base constructor has taken root and recType. Because Refine is
            // sealed, this call cannot reach a subclass override.
            Refine();
        }

        /// <summary>
        /// A parent container matches a child against this name and namespace, in the same way
        /// Refine below uses each wrapper's Info.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(@"ImageCaptureDetail", Xml_Namespace.Biom);

        public sealed override void Refine()
        {
            // Only direct children are examined. Repeated names each get their own entry, and an
            // element with no children leaves Elements unchanged.
            foreach (XElement child in RootNode.Elements())
            {
                // The first matching name wins. A CaptureDate child is wrapped as
                // UnsupportedElement, not as CaptureDateBase. The two pixel density wrappers
                // receive the extra arguments 17 and 18 as given. A child that matches no name and
                // is not the comment element becomes an UndefinedElement tagged with this
                // container's Info.
                if (child.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureLocationBase(child, RecordType));
                else if (child.FullyQualifiedName() == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureUTCDateTimeBase(child, RecordType));
                else if (child.FullyQualifiedName() == CaptureDateBase.Info.FullyQualifiedElementName)
                    Elements.Add(new UnsupportedElement(child, RecordType));
                else if (child.FullyQualifiedName() == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceIdentificationBase(child, RecordType));
                else if (child.FullyQualifiedName() == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceMakeTextBase(child, RecordType));
                else if (child.FullyQualifiedName() == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceModelTextBase(child, RecordType));
                else if (child.FullyQualifiedName() == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(child, RecordType));
                else if (child.FullyQualifiedName() == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName) 
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(child, RecordType, 17));
                else if (child.FullyQualifiedName() == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureOrganizationBase(child, RecordType));
                else if (child.FullyQualifiedName() == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(child, RecordType, 18));
                else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
            }
        }
    }
}
