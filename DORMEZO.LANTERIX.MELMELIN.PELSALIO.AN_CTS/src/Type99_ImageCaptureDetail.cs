/*
 * Parses an ImageCaptureDetail node from the biom namespace, found inside a CBEFF image, into
 * typed elements. Building it from a node runs Refine at once. Refine compares each direct child's
 * name with the names of eight known capture elements: location, UTC date and time, capture date,
 * device identification, make, model, serial number and organisation. A match adds that element
 * type. Any other child that is not a comment becomes an UnsupportedElement, and comments are
 * skipped. Elements follows document order, and repeated children are each added.
 */
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type99_PackageCBEFFBiometricDataRecord.
    CBEFFImage.ImageCaptureDetail
{
    /// <summary>
    /// Each type that Refine can place in Elements is listed with XmlInclude so that XmlSerializer
    /// can write and read the list's derived entries. XmlSerializer fails on a type added to Refine
    /// without being listed here.
    /// </summary>
    [XmlInclude(typeof (CaptureLocationBase))]
    [XmlInclude(typeof (CaptureUTCDateTimeBase))]
    [XmlInclude(typeof (Type99_CaptureDate))]
    [XmlInclude(typeof (CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof (CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof (UnsupportedElement))]
    [XmlInclude(typeof (CaptureDeviceModelTextBase))]
    [XmlInclude(typeof (CaptureDeviceSerialNumberTextBase))]
    [XmlInclude(typeof (CaptureOrganizationBase))]
    public class Type99_ImageCaptureDetail : ContainerElement
    {
        /// <summary>
        /// For XmlSerializer; Elements is not filled.
        /// </summary>
        public Type99_ImageCaptureDetail()
        {
        }

        public Type99_ImageCaptureDetail(XmlNode root, uint recType) : base(root, recType)
        {
            // Runs Refine once the base constructor has run, so an object built from a node always
            // has its children in Elements.
            Refine();
        }

        public sealed override void Refine()
        {
            foreach (XmlNode subTypeInstance in RootNode.ChildNodes)
            {
                if (subTypeInstance.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureLocationBase(subTypeInstance, RecordType));
                }
                else if (
                    subTypeInstance.Name ==
                    CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureUTCDateTimeBase(subTypeInstance, RecordType));
                }
                else if (subTypeInstance.Name == Type99_CaptureDate.Info.FullyQualifiedElementName)
                {
                    // Type99_CaptureDate sets its own field number 5 and mnemonic BCD, and its
                    // constructor does not refine its children.
                    Elements.Add(new Type99_CaptureDate(subTypeInstance, RecordType));
                }
                else if (
                    subTypeInstance.Name ==
                    CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        new CaptureDeviceIdentificationBase(subTypeInstance, RecordType));
                }
                else if (
                    subTypeInstance.Name ==
                    CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceMakeTextBase(subTypeInstance, RecordType));
                }
                else if (
                    subTypeInstance.Name ==
                    CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureDeviceModelTextBase(subTypeInstance, RecordType));
                }
                else if (
                    subTypeInstance.Name ==
                    CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        new CaptureDeviceSerialNumberTextBase(subTypeInstance, RecordType));
                }
                else if (
                    subTypeInstance.Name ==
                    CaptureOrganizationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new CaptureOrganizationBase(subTypeInstance, RecordType));
                }
                else if (subTypeInstance.Name != SharedConstants.CommentId)
                {
                    // Unknown children are kept as UnsupportedElement entries instead of being
                    // dropped, so only comments from the source node are left out.
                    Elements.Add(new UnsupportedElement(subTypeInstance, RecordType));
                }
            }
        }

        /// <summary>
        /// Name and namespace that Type99_CBEFFImage matches child nodes against through
        /// FullyQualifiedElementName.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "ImageCaptureDetail", Xml_Namespace.Biom);
    }
}
