/*
 * Models the plantar image container of a Type 13 record, which may appear at most once. The
 * constructor sets a cardinality of 0 to 1, names eleven required children and calls Refine.
 * Refine scans the XML children and builds a typed element for each known name, several of them as
 * Type 13 subclasses and some with fixed field numbers. GetIdcCompElement then reads the plantar
 * position code back through GetElementsByNameAndType.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.PlantarImage
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Classes.Niem.ElementTypes;
    using Common.Simple;
    using FingerprintImageImpressionCaptureCategoryCode;
    using FingerprintImageMajorCasePrint;
    using ImageCaptureDetail;
    using ImageCompressionAlgorithmText;
    using Library.XML;
    using Library_AN;
    using Library_AN.XElements;

    /// <summary>
    /// Each concrete type that Refine may add to Elements is declared here so XmlSerializer can
    /// handle it.
    /// </summary>
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(Type13_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(Type13_ImageCompressionAlgorithmText))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(Type13_PlantarPositionCode))]
    [XmlInclude(typeof(Type13_FingerprintImageImpressionCaptureCategoryCode))]
    [XmlInclude(typeof(Type13_FingerprintImageMajorCasePrint))]
    [XmlInclude(typeof(Type13_PlantarImageQuality))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type13_PlantarImage : ContainerElement
    {
        /// <summary>
        /// Identifies this container by name and namespace, and labels any unknown child found
        /// inside it.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PlantarImage", Xml_Namespace.Biom);

        public Type13_PlantarImage() { }

        /// <summary>
        /// No field number or mnemonic is set on the container itself; Refine gives field numbers
        /// to individual children instead.
        /// </summary>
        public Type13_PlantarImage(XElement root, uint recType)
            : base(root, recType)
        {
            CardinalityMin = RecordType13.CARDINALITY_MIN_0;
            CardinalityMax = 1;

            // Image comment text, major case print and plantar image quality are recognised by
            // Refine but are not in this required list.
            MandatoryElements = new List<Xml_Information>
            {
                BinaryBase64ObjectBase.Info,
                ImageBitsPerPixelQuantityBase.Info,
                Type13_ImageCaptureDetail.Info,
                ImageCompressionAlgorithmTextBase.Info,
                ImageHorizontalLineLengthPixelQuantityBase.Info,
                ImageHorizontalPixelDensityValueBase.Info,
                ImageScaleUnitsCodeBase.Info,
                ImageVerticalLineLengthPixelQuantityBase.Info,
                ImageVerticalPixelDensityValueBase.Info,
                FingerprintImageImpressionCaptureCategoryCodeBase.Info,
                PlantarPositionCodeBase.Info
            };

            Refine();
        }

        /// <summary>
        /// Sealed, so the constructor's call cannot reach an override in a further subclass.
        /// </summary>
        public sealed override void Refine()
        {
            // Each child is compared by fully qualified name down the chain and wrapped only by
            // the first match. Children named SharedConstants.CommentId are skipped, and every
            // other unmatched child is kept as an UndefinedElement tied to this container's Info.
            foreach (var child in RootNode.Elements())
            {
                // The binary object gets FIELD_NUMBER_999, the comment text gets FIELD_NUMBER_20,
                // and the plantar position code gets FIELD_NUMBER_13 with mnemonic FGP; most other
                // children take only the record type. Compression algorithm and impression capture
                // category are matched by their base type's name but built as their Type 13
                // subclasses.
                if (child.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    Elements.Add(new BinaryBase64ObjectBase(child, RecordType, RecordType13.FIELD_NUMBER_999));
                else if (child.FullyQualifiedName() == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageBitsPerPixelQuantityBase(child, RecordType));
                else if (child.FullyQualifiedName() == Type13_ImageCaptureDetail.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_ImageCaptureDetail(child, RecordType));
                else if (child.FullyQualifiedName() == ImageCommentTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageCommentTextBase(child, RecordType, RecordType13.FIELD_NUMBER_20));
                else if (child.FullyQualifiedName() == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_ImageCompressionAlgorithmText(child, RecordType));
                else if (child.FullyQualifiedName() == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(child, RecordType));
                else if (child.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(child, RecordType));
                else if (child.FullyQualifiedName() == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageScaleUnitsCodeBase(child, RecordType));
                else if (child.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(child, RecordType));
                else if (child.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalPixelDensityValueBase(child, RecordType));
                else if (child.FullyQualifiedName() == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerprintImageImpressionCaptureCategoryCode(child, RecordType));
                else if (child.FullyQualifiedName() == PlantarPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_PlantarPositionCode(child, RecordType, RecordType13.FIELD_NUMBER_13, "FGP"));
                else if (child.FullyQualifiedName() == Type13_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerprintImageMajorCasePrint(child, RecordType));
                else if (child.FullyQualifiedName() == Type13_PlantarImageQuality.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_PlantarImageQuality(child, RecordType));
                else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
            }
        }

        /// <summary>
        /// Returns the first ValueElement that GetElementsByNameAndType yields for the plantar
        /// position code name, or null if it yields none.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            return GetElementsByNameAndType<ValueElement>(PlantarPositionCodeBase.Info, false).FirstOrDefault();
        }
    }
}
