/*
 * Turns one BiometricCaptureDetail XML element into a typed container. The constructor hands the
 * node and record type to ContainerElement and then runs Refine. Refine walks the node's children
 * in document order and appends one typed object per child to Elements. Each child object is built
 * the same way, from the node plus the record type, so building this container builds its whole
 * subtree. The source audio and source video containers create this class when a child's name
 * matches its Info.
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
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type20_PackageSourceRepresentationRecord.BiometricCaptureDetail
{
    #region Element
    /// <summary>
    /// XmlSerializer only writes derived types it has been told about, so every type that Refine
    /// can put into Elements is listed here, and a type added to Refine belongs in this list too.
    /// </summary>
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    public class Type20_BiometricCaptureDetail : ContainerElement
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it never calls Refine, so no children are
        /// parsed and Elements holds only what the base class sets up.
        /// </summary>
        public Type20_BiometricCaptureDetail() { }

        /// <summary>
        /// Parsing constructor: the base call runs first with the node and record type, and Refine
        /// reads RootNode, Elements and RecordType afterwards, so those must be set up by the base
        /// constructor before this body runs.
        /// </summary>
        public Type20_BiometricCaptureDetail(XmlNode root, uint recType)
            : base(root, recType)
        {
            Refine();
        }

        /// <summary>
        /// Local name plus namespace for this element. The source audio and source video containers
        /// compare child names with Info.FullyQualifiedElementName to decide when to build this
        /// class, and unmatched children here receive it as well.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("BiometricCaptureDetail", Xml_Namespace.Biom);

        #region Overrides

        /// <summary>
        /// Dispatches on an exact, case-sensitive comparison of XmlNode.Name, which includes any
        /// prefix, and the first matching branch wins. A repeated child gives one entry per
        /// occurrence, and a node without children leaves Elements unchanged. Refine only appends,
        /// so a second call on the same instance adds every child again.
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
                    // The only branch that passes extra arguments: the date element receives the
                    // tag "SRD" and the label "Source Representation Date".
                    Elements.Add(new CaptureDateBase(xmlNode, RecordType, "SRD", "Source Representation Date"));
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
                else if (xmlNode.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(xmlNode, RecordType));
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
