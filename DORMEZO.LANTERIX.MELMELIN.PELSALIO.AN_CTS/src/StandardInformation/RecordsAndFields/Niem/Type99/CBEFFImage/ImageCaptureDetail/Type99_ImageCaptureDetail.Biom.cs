/*
 * Turns each child of one XML element into a typed wrapper, so the element's content can be
 * serialized and checked piece by piece. The constructor that takes an element calls Refine.
 * Refine walks the children once in document order and appends one wrapper per child to the
 * inherited Elements list, using RootNode and RecordType from the base class. A child matching
 * none of the known names becomes UnsupportedElement, except a comment node, which is dropped.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type99.CBEFFImage.ImageCaptureDetail
    {

    /// <summary>
    /// This XmlInclude list names each element type Refine can add to Elements, so the XML
    /// serializer can handle them through the base-typed list; a new branch in Refine needs a
    /// matching entry here.
    /// </summary>
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(Type99_CaptureDate))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    public class Type99_ImageCaptureDetail : ContainerElement
        {
        /// <summary>
        /// A parent container compares this element name and namespace with a child node when
        /// deciding whether to build this class from it.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

        #region __Constructors

        /// <summary>
        /// Parameterless constructor for the XML serializer; it does not call Refine.
        /// </summary>
        public Type99_ImageCaptureDetail() { }
        public Type99_ImageCaptureDetail(XElement root, uint recType) : base(root, recType) { Refine(); }
        #endregion

        #region Methods
        public sealed override void Refine()
            {

            foreach (XElement chld in RootNode.Elements())
                {

                // Each branch compares the child's fully qualified name with one type's Info, and
                // the first match wins; an unrecognised child is still kept, as
                // UnsupportedElement, so no non-comment child is lost.
                if (chld.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName) Elements.Add(new CaptureLocationBase(    chld, RecordType));
                else if (chld.FullyQualifiedName() == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName) Elements.Add(new CaptureUTCDateTimeBase(    chld, RecordType));
                else if (chld.FullyQualifiedName() == Type99_CaptureDate.Info.FullyQualifiedElementName) Elements.Add(new Type99_CaptureDate(    chld, RecordType));
                else if (chld.FullyQualifiedName() == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName) Elements.Add(new CaptureDeviceIdentificationBase(    chld, RecordType));
                else if (chld.FullyQualifiedName() == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName) Elements.Add(new CaptureDeviceMakeTextBase(    chld, RecordType));
                else if (chld.FullyQualifiedName() == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName) Elements.Add(new CaptureDeviceModelTextBase(    chld, RecordType));
                else if (chld.FullyQualifiedName() == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName) Elements.Add(new CaptureDeviceSerialNumberTextBase(    chld, RecordType));
                else if (chld.FullyQualifiedName() == CaptureOrganizationBase.Info.FullyQualifiedElementName) Elements.Add(new CaptureOrganizationBase(    chld, RecordType));
                else if (chld.FullyQualifiedName() != SharedConstants.CommentId) Elements.Add(new UnsupportedElement(chld, RecordType));
                }
            }
        #endregion
        }
    }
