/*
 * Builds the ImageCaptureDetail container of a Type-16 record from its XML node. The constructor
 * parses at once. Parse checks each child node's qualified name against the Info of eleven known
 * capture-detail element types: location, date and time, device identity, make, model and serial
 * number, pixel densities, organization and monitoring mode. It builds the matching object and
 * appends it to Elements in document order. Unknown nodes become UndefinedElement entries tagged
 * with this container's Info, and nodes named An2K11_Xml.CommentId are dropped. Children that are
 * containers build their own subtrees as they are constructed.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type16_PackageUserDefinedTestingImageRecord.ImageCaptureDetail
{
    /// <summary>
    /// Each type Parse can add is registered so that XmlSerializer can write the mixed Elements
    /// list.
    /// </summary>
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureDeviceMonitoringModeCodeBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureDateBase))]
    public class Type16_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// Parents match this container's node by this qualified name.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "ImageCaptureDetail",
            Xml_Namespace.Biom
            );

        #region Constructor

        /// <summary>
        /// XmlSerializer needs this; nothing is parsed or set.
        /// </summary>
        public Type16_ImageCaptureDetail()
        {
            
        }

        /// <summary>
        /// No cardinality is set here, unlike the shared groups, so CardinalityMin and
        /// CardinalityMax keep whatever the base constructor leaves.
        /// </summary>
        public Type16_ImageCaptureDetail(XmlNode root, uint recType) : base(root, recType)
        {
            Parse();
        }

        #endregion

        #region Parse

        public sealed override void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                // The branches are tried in order and the first match wins. Each compares against
                // a different name, so reordering them changes only the number of comparisons, not
                // the result.
                if (e.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureLocationBase(e, RecordType));
                else if (e.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureUTCDateTimeBase(e, RecordType));
                else if (e.Name == CaptureDateBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDateBase(e, RecordType, 5, "UTD"));
                else if (e.Name == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceIdentificationBase(e, RecordType));
                else if (e.Name == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceMakeTextBase(e, RecordType));
                else if (e.Name == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceModelTextBase(e, RecordType));
                else if (e.Name == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(e, RecordType));
                else if (e.Name == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(e, RecordType));
                else if (e.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureOrganizationBase(e, RecordType));
                else if (e.Name == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(e, RecordType));
                else if (e.Name == CaptureDeviceMonitoringModeCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceMonitoringModeCodeBase(e, RecordType));
                else if (e.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
            }
        }

        #endregion
    }
}
