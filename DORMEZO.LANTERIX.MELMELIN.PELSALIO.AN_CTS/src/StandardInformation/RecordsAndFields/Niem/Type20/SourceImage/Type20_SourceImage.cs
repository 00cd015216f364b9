/*
 * Turns a SourceImage XML element into a container whose Elements list holds one typed object for
 * each child element. The parsing constructor hands the element and record type to
 * ContainerElement and then runs Refine. Refine compares each child's fully qualified name with
 * the static Info of each known child type and builds the match with the same record type.
 * Children it does not recognise are kept as UnsupportedElement instead of being discarded, and
 * comment entries are skipped. The static Info gives the name and namespace by which this element
 * itself is matched.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ImageSegment;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20.SourceImage
{
    /// <summary>
    /// Each type constructed in Refine must be listed here, or XmlSerializer cannot handle it
    /// inside Elements.
    /// </summary>
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(ImageColorSpaceCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageSegmentBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(Type20_ImageCaptureDetail))]
    public class Type20_SourceImage : ContainerElement
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. An instance built this way has
        /// no parsed children.
        /// </summary>
        public Type20_SourceImage() {}

        /// <summary>
        /// Parsing constructor. Refine reads RootNode and RecordType, so it runs only after the
        /// base constructor has been given root and recType.
        /// </summary>
        public Type20_SourceImage(XElement root, uint recType) : base(root, recType)
        {
            // Refine appends to Elements without clearing it, so it is called exactly once here. A
            // second call would add every child again.
            Refine();
        }

        /// <summary>
        /// Pairs the local name SourceImage with the Biom namespace. Its FullyQualifiedElementName
        /// is the value a parent container can compare against, just as this class compares
        /// children against their Info. Changing either part changes which XML elements are treated
        /// as a SourceImage.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(@"SourceImage", Xml_Namespace.Biom);

        /// <summary>
        /// Sealed because the constructor calls it. The branches compare distinct names, so their
        /// order does not matter, but the comment test must stay last because it catches everything
        /// else.
        /// </summary>
        public sealed override void Refine()
        {
            // Elements() yields only direct child elements, and deeper descendants are not visited
            // by this loop. Because the comparison includes the namespace, a child with a known
            // local name in another namespace falls through to UnsupportedElement. For example, a
            // root holding an ImageCaptureDetail followed by an unknown element produces a
            // Type20_ImageCaptureDetail and then an UnsupportedElement. An empty root adds
            // nothing.
            foreach (XElement child in RootNode.Elements())
            {
                // Some constructors take extra arguments: 999, 13, 9 with "HPS", 10 with "VPS",
                // and "RTV". They are forwarded unchanged, and changing one changes how that child
                // is built.
                if (child.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    Elements.Add(new BinaryBase64ObjectBase(child, RecordType, 999));
                else if (child.FullyQualifiedName() == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageBitsPerPixelQuantityBase(child, RecordType));
                else if (child.FullyQualifiedName() == Type20_ImageCaptureDetail.Info.FullyQualifiedElementName)
                    Elements.Add(new Type20_ImageCaptureDetail(child, RecordType));
                else if (child.FullyQualifiedName() == ImageColorSpaceCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageColorSpaceCodeBase(child, RecordType, 13));
                else if (child.FullyQualifiedName() == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageCompressionAlgorithmTextBase(child, RecordType));
                else if (child.FullyQualifiedName() == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(child, RecordType));
                else if (child.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(child, RecordType, 9, "HPS"));
                else if (child.FullyQualifiedName() == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageScaleUnitsCodeBase(child, RecordType));
                else if (child.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(child, RecordType));
                else if (child.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalPixelDensityValueBase(child, RecordType, 10, "VPS"));
                else if (child.FullyQualifiedName() == ImageSegmentBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageSegmentBase(child, RecordType, "RTV"));
                else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UnsupportedElement(child, RecordType));
            }
        }
    }
}
