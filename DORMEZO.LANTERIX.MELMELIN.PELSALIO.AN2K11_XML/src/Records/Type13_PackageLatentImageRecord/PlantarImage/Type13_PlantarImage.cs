/*
 * Builds the Type-13 plantar image container. The constructor records which children are
 * mandatory, then Parse walks each child XML node and creates the matching typed element, passing
 * down the record type and, for some children, a field number. Several children are matched by a
 * shared base Info but built as Type-13 subclasses. Comments are skipped, and unknown nodes become
 * UndefinedElement entries tagged with this image's Info. GetIdcCompElement then reads back the
 * first parsed plantar position code.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.PlantarImage
{
    using Classes;
    using Classes.Elements;
    using Common;
    using Common.Elements.Simple;
    using Library.Enumerations;
    using Library.StandardInformation;
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
    using Records.UndefinedRecord;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;

    //aggregation with variable cardinality
    [XmlInclude(typeof(Type13_PlantarPositionCode))]
    [XmlInclude(typeof(Type13_PlantarImageQuality))]

    //aggregation with 1:1 cardinality
    [XmlInclude(typeof(ImageCaptureDetail.Type13_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageCompressionAlgorithmText.Type13_ImageCompressionAlgorithmText))]
    [XmlInclude(typeof(FingerprintImageMajorCasePrint.Type13_FingerprintImageMajorCasePrint))]
    [XmlInclude(typeof(FingerprintImageImpressionCaptureCategoryCode.Type13_FingerprintImageImpressionCaptureCategoryCode))]

    //aggregation with simple data types
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]

    //containment
    [XmlInclude(typeof(UndefinedElement))]
    public class Type13_PlantarImage : ContainerElement
    {
        public Type13_PlantarImage()
        {
        }

        #region Initialization
        public Type13_PlantarImage(XmlNode root, uint recType)
            : base(root, recType)
        {
            // The image itself is optional and may appear at most once.
            CardinalityMin = 0;
            CardinalityMax = 1;

            // The list has eleven entries; the comment text, major case print and image quality
            // children that Parse also accepts are not among them.
            MandatoryElements = new List<Xml_Information>
            {
                BinaryBase64ObjectBase.Info,
                ImageBitsPerPixelQuantityBase.Info,
                ImageCaptureDetail.Type13_ImageCaptureDetail.Info,
                ImageCompressionAlgorithmTextBase.Info,
                ImageHorizontalLineLengthPixelQuantityBase.Info,
                ImageHorizontalPixelDensityValueBase.Info,
                ImageScaleUnitsCodeBase.Info,
                ImageVerticalLineLengthPixelQuantityBase.Info,
                ImageVerticalPixelDensityValueBase.Info,
                FingerprintImageImpressionCaptureCategoryCodeBase.Info,
                PlantarPositionCodeBase.Info,
            };
            // Parse runs last, after base construction has set the RootNode and RecordType that it
            // reads.
            Parse();
        }

        public static readonly Xml_Information Info = new Xml_Information("PlantarImage", Xml_Namespace.Biom);
        /// <summary>
        /// Sealed so that the call from the constructor cannot dispatch to a subclass whose own
        /// fields are not yet initialised.
        /// </summary>
        public sealed override void Parse()
        {
            // Each child name is compared with the qualified names in order; the first match adds
            // exactly one element and moves on to the next child.
            foreach (XmlNode child in RootNode.ChildNodes)
            {
                if (child.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                { Elements.Add(new BinaryBase64ObjectBase(child, RecordType, 999)); continue; }
                if (child.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                { Elements.Add(new ImageBitsPerPixelQuantityBase(child, RecordType)); continue; }
                if (child.Name == ImageCaptureDetail.Type13_ImageCaptureDetail.Info.FullyQualifiedElementName)
                { Elements.Add(new ImageCaptureDetail.Type13_ImageCaptureDetail(child, RecordType)); continue; }
                if (child.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                { Elements.Add(new ImageCommentTextBase(child, RecordType, 20)); continue; }
                if (child.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                { Elements.Add(new ImageCompressionAlgorithmText.Type13_ImageCompressionAlgorithmText(child, RecordType)); continue; }
                if (child.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                { Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(child, RecordType)); continue; }
                if (child.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                { Elements.Add(new ImageHorizontalPixelDensityValueBase(child, RecordType)); continue; }
                if (child.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                { Elements.Add(new ImageScaleUnitsCodeBase(child, RecordType)); continue; }
                if (child.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                { Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(child, RecordType)); continue; }
                if (child.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                { Elements.Add(new ImageVerticalPixelDensityValueBase(child, RecordType)); continue; }
                if (child.Name == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                { Elements.Add(new FingerprintImageImpressionCaptureCategoryCode.Type13_FingerprintImageImpressionCaptureCategoryCode(child, RecordType)); continue; }
                if (child.Name == PlantarPositionCodeBase.Info.FullyQualifiedElementName)
                { Elements.Add(new Type13_PlantarPositionCode(child, RecordType, 13, "FGP")); continue; }
                if (child.Name == FingerprintImageMajorCasePrint.Type13_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
                { Elements.Add(new FingerprintImageMajorCasePrint.Type13_FingerprintImageMajorCasePrint(child, RecordType)); continue; }
                if (child.Name == Type13_PlantarImageQuality.Info.FullyQualifiedElementName)
                { Elements.Add(new Type13_PlantarImageQuality(child, RecordType)); continue;  }

                // Comment nodes are dropped rather than reported.
                if (child.Name == An2K11_Xml.CommentId) continue;
                // Any other node is kept as an UndefinedElement carrying this image's Info, so
                // unexpected content stays in Elements instead of vanishing.
                Elements.Add(new UndefinedElement(child, Info, RecordType));
            }
        }
        #endregion

        /// <summary>
        /// Returns the first element found under PlantarPositionCodeBase.Info as a ValueElement, or
        /// null through FirstOrDefault when Parse added none.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            IEnumerable<ValueElement> elements = GetElementsByNameAndType<ValueElement>(PlantarPositionCodeBase.Info, false);
            return elements.FirstOrDefault();
        }
    }
}
