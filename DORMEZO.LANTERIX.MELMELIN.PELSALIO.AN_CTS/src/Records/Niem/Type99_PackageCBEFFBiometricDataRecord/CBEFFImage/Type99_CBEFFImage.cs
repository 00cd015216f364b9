/*
 * Turns a CBEFFImage node from the biom namespace into typed child elements. The constructor that
 * takes a node passes it to the ContainerElement base and then calls Refine. Refine walks the
 * node's direct children in document order and compares each child's name, by exact string
 * equality, with the fully qualified names of four known element types. A match adds that type to
 * Elements. Any other child that is not a comment becomes an UnsupportedElement, and comments are
 * skipped.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ImageQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type99_PackageCBEFFBiometricDataRecord.
    CBEFFImage.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type99_PackageCBEFFBiometricDataRecord.CBEFFImage
{
    /// <summary>
    /// Represents Binary Data That Contains an Image.
    /// </summary>
    [XmlInclude(typeof (BinaryBase64ObjectBase))]
    [XmlInclude(typeof (Type99_ImageCaptureDetail))]
    [XmlInclude(typeof (UnsupportedElement))]
    [XmlInclude(typeof (ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof (ImageQualityBase))]
    public class Type99_CBEFFImage : ContainerElement
    {
        /// <summary>
        /// Leaves Elements unfilled; XmlSerializer needs a public parameterless constructor to
        /// build the object when it reads XML.
        /// </summary>
        public Type99_CBEFFImage()
        {
        }

        public Type99_CBEFFImage(XmlNode root, uint recType) : base(root, recType)
        {
            // Children are parsed as soon as the object is built, so Elements is complete once
            // this constructor returns.
            Refine();
        }

        //RECALL that all concrete/derived classes must be accounted for in the XMLInclude list
        public sealed override void Refine()
        {
            // Only direct children are inspected here. Grandchildren are left to each child's own
            // constructor; Type99_ImageCaptureDetail, for example, runs its own Refine.
            foreach (XmlNode subTypeInstance in RootNode.ChildNodes)
            {
                if (subTypeInstance.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        new BinaryBase64ObjectBase(subTypeInstance, RecordType,
                            999));
                }
                else if (
                    subTypeInstance.Name ==
                    ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        new ImageBitsPerPixelQuantityBase(subTypeInstance, RecordType));
                }
                else if (
                    subTypeInstance.Name ==
                    Type99_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type99_ImageCaptureDetail(subTypeInstance,
                        RecordType));
                }
                else if (subTypeInstance.Name == ImageQualityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        new ImageQualityBase(subTypeInstance, RecordType,
                            102, "BDQ"));
                }
                else if (subTypeInstance.Name != SharedConstants.CommentId)
                {
                    // Unknown content is kept rather than dropped, so it stays in Elements next to
                    // the recognised entries.
                    Elements.Add(new UnsupportedElement(subTypeInstance, RecordType));
                }
            }
        }

        public static readonly Xml_Information Info = new Xml_Information("CBEFFImage",
            Xml_Namespace.Biom);
    }
}
