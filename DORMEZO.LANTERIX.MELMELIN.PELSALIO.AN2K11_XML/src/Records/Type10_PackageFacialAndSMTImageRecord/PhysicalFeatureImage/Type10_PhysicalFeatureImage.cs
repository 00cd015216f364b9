/*
 * Turns the child nodes of one XML element into a list of typed child-element objects held by a
 * ContainerElement. The two-argument constructor records how often this element may occur and
 * which ten child names are required, then runs Parse. Parse walks the children in document order
 * and compares each name with the fully qualified name from each known type's Info. A match builds
 * that type from the node and the record type, a node whose name equals An2K11_Xml.CommentId is
 * dropped, and any other name becomes an UndefinedElement tagged with this element's Info.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageTransformationCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureRALSAVIACode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureSize;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage
{
    // The XmlInclude attributes name the derived types that can sit in Elements, so that
    // XmlSerializer can write and read them. A child type added to Parse but not listed here would
    // be unknown to XmlSerializer.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageColorSpaceCodeBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Type10_ImageTransformationCode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UndefinedElement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Type10_PhysicalFeatureReferenceIdentification))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageCommentTextBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageCompressionAlgorithmTextBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageHorizontalPixelDensityValueBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageScaleUnitsCodeBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Type10_ImageCategoryCode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageVerticalPixelDensityValueBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Type10_PhysicalFeatureDescriptionDetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Type10_PhysicalFeatureRALSAVIACode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Type10_PhysicalFeatureSize))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BinaryBase64ObjectBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Type10_ImageCaptureDetail))]
    public class Type10_PhysicalFeatureImage : ContainerElement
    {
        // Holds this type's element name and namespace. Every instance shares it, and Parse also
        // passes it to UndefinedElement as the parent of any unknown child.
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureImage", Xml_Namespace.Biom);

        // XmlSerializer needs a public parameterless constructor to recreate the object. This one
        // leaves cardinality and the required list unset and parses no children.
        public Type10_PhysicalFeatureImage()
        {
        }
        // The base constructor runs before this body, so while it runs, the cardinality and
        // required list set below are not yet in place.
        public Type10_PhysicalFeatureImage(XmlNode root, uint recType)
            : base(root, recType)
        {
            // With 0 and 1, the element may be absent or may appear once.
            CardinalityMin = 0;
            CardinalityMax = 1;
            // These ten must be present. Comment text, description detail, RALSAVIA code, size,
            // reference identification and transformation code are optional because they are left
            // out of this list.
            MandatoryElements = new List<Xml_Information>
                {
                    BinaryBase64ObjectBase.Info, Type10_ImageCaptureDetail.Info, 
                    ImageColorSpaceCodeBase.Info, ImageCompressionAlgorithmTextBase.Info, 
                    ImageHorizontalLineLengthPixelQuantityBase.Info, ImageHorizontalPixelDensityValueBase.Info, ImageScaleUnitsCodeBase.Info, 
                    Type10_ImageCategoryCode.Info, ImageVerticalLineLengthPixelQuantityBase.Info, ImageVerticalPixelDensityValueBase.Info
                };
            // Parse runs last, after cardinality and the required list are set, so the object is
            // filled when the constructor returns. The parameterless constructor never reaches
            // this call.
            Parse();
        }

        // Because the method is sealed, a subclass cannot replace the Parse this constructor
        // calls. Matching is exact string equality on node.Name, which includes any prefix. A
        // child written with a different prefix than FullyQualifiedElementName carries therefore
        // falls through to UndefinedElement.
        public sealed override void Parse()
        {
            // Nothing here checks child order or counts. A repeated name adds another entry, and
            // Elements is only appended to, never cleared.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // Some types take a third constructor argument (999 here, 12 and 38 below),
                    // which is passed through as written. The other types take only the node and
                    // the record type.
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999));
                }
                else if (node.Name == Type10_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_ImageCaptureDetail(node, RecordType));
                }
                else if (node.Name == ImageColorSpaceCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageColorSpaceCodeBase(node, RecordType, 12));
                }
                else if (node.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCommentTextBase(node, RecordType, 38));
                }
                else if (node.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCompressionAlgorithmTextBase(node, RecordType));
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
                    Elements.Add(new Type10_PhysicalFeatureDescriptionDetail(node, RecordType));
                }
                else if (node.Name == Type10_PhysicalFeatureRALSAVIACode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PhysicalFeatureRALSAVIACode(node, RecordType));
                }
                else if (node.Name == Type10_PhysicalFeatureSize.Info.FullyQualifiedElementName)
                {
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
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(
                       new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
