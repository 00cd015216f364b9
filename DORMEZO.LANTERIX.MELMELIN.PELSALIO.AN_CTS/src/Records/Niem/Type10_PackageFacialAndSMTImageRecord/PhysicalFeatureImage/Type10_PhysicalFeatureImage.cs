/*
 * Parses one physical feature image container of the Type-10 package into typed child elements.
 * The XML constructor fixes a zero-to-one cardinality, lists the entries that must appear, and
 * then calls Refine. Refine walks the node's children once, in document order, and hands each
 * child to the class whose fully qualified element name it matches. Nested containers such as size
 * and description detail run their own Refine from their constructors, so building this object
 * parses the whole subtree. Children that match no known name, apart from comment nodes, are kept
 * as undefined elements instead of being discarded.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageCompressionAlgorithmText_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageTransformationCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureRALSAVIACode_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureSize;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureSubClassCode;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage
{
    /// <summary>
    /// Every concrete type that Refine can place in Elements is listed here so XML serialization
    /// can handle the list. A new branch in Refine should get a matching attribute.
    /// </summary>
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(Type10_ImageCategoryCode))]
    [XmlInclude(typeof(Type10_ImageTransformationCode))]
    [XmlInclude(typeof(Type10_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageColorSpaceCodeBase))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(Type10_ImageCompressionAlgorithmText_2011))]
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(Type10_PhysicalFeatureDescriptionDetail))]
    [XmlInclude(typeof(Type10_PhysicalFeatureRALSAVIACode_2011))]
    [XmlInclude(typeof(Type10_PhysicalFeatureSize))]
    [XmlInclude(typeof(Type10_PhysicalFeatureReferenceIdentification))]
    public class Type10_PhysicalFeatureImage : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureImage", Xml_Namespace.Biom);

        /// <summary>
        /// Does not call Refine, so Elements receives no children from this constructor.
        /// </summary>
        public Type10_PhysicalFeatureImage()
        {
        }

        /// <summary>
        /// Container for one physical feature image, occurring at most once. It sets no field
        /// number of its own. The ten entries below must be present. Description detail, RALSAVIA code,
        /// size, reference identification, comment text and transformation code are accepted but
        /// stay optional.
        /// </summary>
        public Type10_PhysicalFeatureImage(XmlNode root, uint recType)
            : base(
                root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Refine does not read this list, so adding a name here does not by itself add a
            // parsing branch, and adding a branch does not make an element mandatory.
            MandatoryElements = new List<Xml_Information>
                {
                    BinaryBase64ObjectBase.Info, Type10_ImageCaptureDetail.Info, ImageColorSpaceCodeBase.Info,
                    Type10_ImageCompressionAlgorithmText_2011.Info, ImageHorizontalLineLengthPixelQuantityBase.Info,
                    ImageHorizontalPixelDensityValueBase.Info, ImageScaleUnitsCodeBase.Info,
                    Type10_ImageCategoryCode.Info,
                    ImageVerticalLineLengthPixelQuantityBase.Info, ImageVerticalPixelDensityValueBase.Info
                };
            Refine();
        }

        /// <summary>
        /// Sealed because the constructor calls it; an override in a subclass would otherwise run
        /// before that subclass's constructor body.
        /// </summary>
        public sealed override void Refine()
        {
            // Each branch is an exact string match on node.Name, which is the qualified name with
            // its prefix. The same element written under a different prefix would therefore miss
            // every branch and become undefined.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // Some leaf classes take a third numeric argument (999u here, 12u and 38u
                    // below), while others take only the node and record type. The values are
                    // passed through as shown.
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999u));
                }
                else if (node.Name == Type10_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_ImageCaptureDetail(node, RecordType));
                }
                else if (node.Name == ImageColorSpaceCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageColorSpaceCodeBase(node, RecordType, 12u));
                }
                else if (node.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCommentTextBase(node, RecordType, 38u));
                }
                else if (node.Name == Type10_ImageCompressionAlgorithmText_2011.Info.FullyQualifiedElementName)
                {
                    // The 2011 compression algorithm class is built from the node alone, without
                    // RecordType.
                    Elements.Add(new Type10_ImageCompressionAlgorithmText_2011(node));
                }
                else if (node.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(node, RecordType));
                }
                else if (node.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(node, RecordType));
                }
                else if (node.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageScaleUnitsCodeBase(node, RecordType));
                }
                else if (node.Name == Type10_ImageCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_ImageCategoryCode(node, RecordType));
                }
                else if (node.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(node, RecordType));
                }
                else if (node.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalPixelDensityValueBase(node, RecordType));
                }
                else if (node.Name == Type10_PhysicalFeatureDescriptionDetail.Info.FullyQualifiedElementName)
                {
                    // From here on, the branches cover the optional children. Nothing counts nodes
                    // during parsing, so a repeated child is added once per occurrence.
                    Elements.Add(new Type10_PhysicalFeatureDescriptionDetail(node, RecordType));
                }
                else if (node.Name == Type10_PhysicalFeatureRALSAVIACode_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PhysicalFeatureRALSAVIACode_2011(node, RecordType));
                }
                else if (node.Name == Type10_PhysicalFeatureSize.Info.FullyQualifiedElementName)
                {
                    // Constructing the size element runs its own Refine, which splits it into
                    // height and width children.
                    Elements.Add(new Type10_PhysicalFeatureSize(node, RecordType));
                }
                else if (node.Name == Type10_PhysicalFeatureReferenceIdentification.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PhysicalFeatureReferenceIdentification(node, RecordType));
                }
                else if (node.Name == Type10_ImageTransformationCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_ImageTransformationCode(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Unknown children are wrapped with this container's Info and the record type;
                    // only nodes named SharedConstants.CommentId are skipped entirely.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
