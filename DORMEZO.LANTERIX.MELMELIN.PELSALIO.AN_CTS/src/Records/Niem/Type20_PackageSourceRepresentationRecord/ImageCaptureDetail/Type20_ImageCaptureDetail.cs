/*
 * Parses an ImageCaptureDetail element into a ContainerElement. The constructor passes the node
 * and record type to the base, then Refine maps each child, in document order, to a typed entry in
 * Elements. Most branches match the biometric capture detail, with three differences: a capture
 * date child is kept only as an UnsupportedElement, and horizontal and vertical pixel density
 * children are parsed with the numbers 17 and 18. The source image container builds this class for
 * its matching child, so parsing cascades down from there.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type20_PackageSourceRepresentationRecord.ImageCaptureDetail
{
    #region Element
    /// <summary>
    /// Both UnsupportedElement and UndefinedElement are listed because Refine can emit either kind
    /// here, and XmlSerializer has to know each concrete type it may find in Elements.
    /// </summary>
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(CaptureVerticalPixelDensityValueBase))]
    public class Type20_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// Used by XmlSerializer; Refine does not run, so no children are read.
        /// </summary>
        public Type20_ImageCaptureDetail() { }

        /// <summary>
        /// The base constructor stores the node and record type before Refine reads RootNode, so
        /// the order of these two steps is fixed.
        /// </summary>
        public Type20_ImageCaptureDetail(XmlNode root, uint recType)
            : base(root, recType)
        {
            Refine();
        }

        /// <summary>
        /// Name and namespace that Type20_SourceImage compares its children against, and that
        /// unmatched children here carry as their container.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        #region Overrides

        /// <summary>
        /// Each child is compared by exact Name against each Info in turn, and the first match
        /// decides its type. Duplicates each get their own entry, and calling Refine again appends
        /// every child once more.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode xmlNode in RootNode.ChildNodes)
            {
                if (xmlNode.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(xmlNode, RecordType));
                }
                else if (xmlNode.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(xmlNode, RecordType));
                }
                else if (xmlNode.Name == CaptureDateBase.Info.FullyQualifiedElementName)
                {
                    // CaptureDateBase.Info still decides the match, but the node is wrapped as an
                    // UnsupportedElement instead of being parsed as a date. Without this branch
                    // the same node would reach the final branch and become an UndefinedElement.
                    Elements.Add(new UnsupportedElement(xmlNode, RecordType));
                }
                else if (xmlNode.Name == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceIdentificationBase(xmlNode, RecordType));
                }
                else if (xmlNode.Name == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(xmlNode, RecordType));
                }
                else if (xmlNode.Name == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(xmlNode, RecordType));
                }
                else if (xmlNode.Name == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(xmlNode, RecordType));
                }
                else if (xmlNode.Name == CaptureHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    // The horizontal branch passes 17 and the vertical branch passes 18; swapping
                    // them would give each density constructor the other's number.
                    Elements.Add(new CaptureHorizontalPixelDensityValueBase(xmlNode, RecordType, 17));
                }
                else if (xmlNode.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(xmlNode, RecordType));
                }
                else if (xmlNode.Name == CaptureVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureVerticalPixelDensityValueBase(xmlNode, RecordType, 18));
                }

                else if (xmlNode.Name != SharedConstants.CommentId)
                {
                    //At least one undefined node
                    Elements.Add(new UndefinedElement(xmlNode, Info, RecordType));
                }
            }
        }

        #endregion
    }
    #endregion
}
