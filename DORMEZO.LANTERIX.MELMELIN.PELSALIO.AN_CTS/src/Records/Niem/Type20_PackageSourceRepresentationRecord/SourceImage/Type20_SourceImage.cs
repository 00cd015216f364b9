/*
 * Parses a SourceImage element into a ContainerElement. The constructor passes the node and record
 * type to the base and then calls Refine, which walks the children in document order and appends
 * one typed entry per child to Elements. Recognised children are the binary payload, image
 * measurement and code fields, an image segment and an image capture detail; the capture detail
 * parses its own subtree during construction. Unlike the capture detail classes, an unmatched
 * child here becomes an UnsupportedElement without any container Info.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ImageSegment;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type20_PackageSourceRepresentationRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type20_PackageSourceRepresentationRecord.SourceImage
{
    #region Element
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(Type20_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageColorSpaceCodeBase))]
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageSegmentBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    public class Type20_SourceImage : ContainerElement
    {
        /// <summary>
        /// Used by XmlSerializer; no parsing happens, so Elements holds only what the base class
        /// sets up.
        /// </summary>
        public Type20_SourceImage() { }

        /// <summary>
        /// The base constructor stores the node, then Refine reads it through RootNode.
        /// </summary>
        public Type20_SourceImage(XmlNode root, uint recType)
            : base(root, recType)
        {
            Refine();
        }

        /// <summary>
        /// Name and namespace of this element, built as a static so that it is available without an
        /// instance.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("SourceImage", Xml_Namespace.Biom);

        #region Overrides

        /// <summary>
        /// Matching is exact string equality on XmlNode.Name, first branch wins. Repeated children
        /// each yield an entry in document order, and Refine only appends, so calling it again
        /// duplicates every entry.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode xmlNode in RootNode.ChildNodes)
            {
                if (xmlNode.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new BinaryBase64ObjectBase(xmlNode, RecordType, 999));
                }
                else if (xmlNode.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageBitsPerPixelQuantityBase(xmlNode, RecordType));
                }
                else if (xmlNode.Name == Type20_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    // The capture detail constructor runs its own Refine, so a capture date inside
                    // it becomes an UnsupportedElement there, while other unknown children there
                    // become UndefinedElement.
                    Elements.Add(new Type20_ImageCaptureDetail(xmlNode, RecordType));
                }
                else if (xmlNode.Name == ImageColorSpaceCodeBase.Info.FullyQualifiedElementName)
                {
                    // 13 is passed unchanged to the color space constructor.
                    Elements.Add(new ImageColorSpaceCodeBase(xmlNode, RecordType, 13));
                }
                else if (xmlNode.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCompressionAlgorithmTextBase(xmlNode, RecordType));
                }
                else if (xmlNode.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(xmlNode, RecordType));
                }
                else if (xmlNode.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    // The horizontal and vertical density branches differ only in their numbers
                    // and tags, 9 with "HPS" here and 10 with "VPS" below. Keep each pair together
                    // when editing either branch.
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(xmlNode, RecordType, 9, "HPS"));
                }
                else if (xmlNode.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageScaleUnitsCodeBase(xmlNode, RecordType));
                }
                else if (xmlNode.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(xmlNode, RecordType));
                }
                else if (xmlNode.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalPixelDensityValueBase(xmlNode, RecordType, 10, "VPS"));
                }
                else if (xmlNode.Name == ImageSegmentBase.Info.FullyQualifiedElementName)
                {
                    // The segment gets the tag "RTV", the same one that Type20_SourceVideo passes.
                    Elements.Add(new ImageSegmentBase(xmlNode, RecordType, "RTV"));
                }
                else if (xmlNode.Name != SharedConstants.CommentId)
                {
                    //At least one unsupported node
                    Elements.Add(new UnsupportedElement(xmlNode, RecordType));
                }
            }
        }
        #endregion
        
    }
    #endregion
}
