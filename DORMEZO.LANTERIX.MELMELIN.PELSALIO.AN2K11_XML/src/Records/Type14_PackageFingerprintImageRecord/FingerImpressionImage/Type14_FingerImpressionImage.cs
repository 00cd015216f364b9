/*
 * Reads a fingerprint impression image container from an XML node and checks it. The constructor
 * names three required children and calls Parse, which maps each child node by its fully qualified
 * name to an element class. For most single-valued image properties, Parse overrides the
 * cardinality to zero or one. Unrecognised non-comment nodes are kept as UndefinedElement entries.
 * Test runs the base checks and then adds one conditional check tying a square segment position to
 * the finger position code. GetIdcCompElement gives callers the first finger position code
 * element.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage
{
    using FingerprintImageMajorCasePrint;
    using FingerprintImageSegmentPositionSquare;
    using FingerprintImageSegmentPositionPolygon;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImagePELSALIOQuality;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.ImageCaptureDetail;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageFingerMissing;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentationQuality;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageImpressionCaptureCategoryCode;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// High-resolution grayscale fingerprint
    /// image record
    /// Type 14_Fingerprint image record type
    /// </summary>
    [XmlInclude(typeof(Type14_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(Type14_FingerprintImageMajorCasePrint))]
    [XmlInclude(typeof(Type14_FingerprintImageFingerMissing))]
    [XmlInclude(typeof(Type14_FingerPositionCode))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Type14_FingerprintImagePELSALIOQuality))]
    [XmlInclude(typeof(Type14_FingerprintImageQuality))]
    [XmlInclude(typeof(Type14_FingerprintImageAcquisitionProfileCode))]
    [XmlInclude(typeof(Type14_FingerprintImageStitchedIndicator))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentPositionSquare))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentPositionPolygon))]
    [XmlInclude(typeof(Type14_FingerprintImageSegmentationQuality))]
    [XmlInclude(typeof(Type14_FingerprintImageImpressionCaptureCategoryCode))]
    public class Type14_FingerImpressionImage : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FingerImpressionImage", Xml_Namespace.Biom);

        public Type14_FingerImpressionImage() { }

        public Type14_FingerImpressionImage(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Lists the three required child names; the category code is listed by its base class
            // Info while Parse builds the Type 14 subclass for it.
            MandatoryElements = new List<Xml_Information> {
                Type14_ImageCaptureDetail.Info,
                FingerprintImageImpressionCaptureCategoryCodeBase.Info,
                FingerPositionCodeBase.Info
            };

            // Parse runs from this constructor, so an object built this way already holds its
            // child elements; the parameterless constructor does not parse.
            Parse();
        }

        public override void Test()
        {
            base.Test();
            // AddTest_14_021_Dependent runs after base.Test returns, so its result is appended to
            // Results after anything the base adds there.
            AddTest_14_021_Dependent();
        }

        /// <summary>
        /// Each child node is compared by fully qualified name in this order and the first match
        /// wins; repeated children each produce their own element, in document order.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes) {
                if (e.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName) {
                    // Binary data is built with 999 as the extra constructor argument; the object
                    // initializer then sets cardinality to zero or one, and because initializers
                    // run after the constructor, these values replace any the constructor set.
                    Elements.Add(new BinaryBase64ObjectBase(e, RecordType, 999) {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                } else if (e.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName) {
                    // Bits per pixel, compression, line lengths, pixel densities and scale units
                    // all follow the same zero-or-one override through an initializer.
                    Elements.Add(new ImageBitsPerPixelQuantityBase(e, RecordType) {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                } else if (e.Name == Type14_ImageCaptureDetail.Info.FullyQualifiedElementName) {
                    // Capture detail keeps the cardinality its own constructor sets, since no
                    // initializer follows.
                    Elements.Add(new Type14_ImageCaptureDetail(e, RecordType) );
                } else if (e.Name == ImageCommentTextBase.Info.FullyQualifiedElementName) {
                    // Comment text gets 20 as its third argument and, unlike the neighbouring
                    // image properties, no cardinality override.
                    Elements.Add(new ImageCommentTextBase(e, RecordType, 20));
                } else if (e.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new ImageCompressionAlgorithmTextBase(e, RecordType) {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                } else if (e.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(e, RecordType) {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                } else if (e.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(e, RecordType) {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                } else if (e.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new ImageScaleUnitsCodeBase(e, RecordType) {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                } else if (e.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(e, RecordType) {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                } else if (e.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new ImageVerticalPixelDensityValueBase(e, RecordType) {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                } else if (e.Name == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type14_FingerprintImageImpressionCaptureCategoryCode(e, RecordType));
                } else if (e.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName) {
                    // Allowed finger position values for this container: 0 to 19, the single
                    // values 33 and 36 (each given as a range with equal ends), and 40 to 50; for
                    // example, 20 or 35 fall in none of them.
                    var classG = new List<ValueRange>
                    {
                        new ValueRange(0, 19),
                        new ValueRange(33, 33),
                        new ValueRange(36, 36),
                        new ValueRange(40, 50)
                    };
                    // The finger position code is built with 13, mnemonic FGP and the range list
                    // above.
                    Elements.Add(new Type14_FingerPositionCode(e, RecordType, 13, "FGP", classG));
                } else if (e.Name == Type14_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName) {
                    // The remaining children, from major case print to stitched indicator, are
                    // built from the node and record type alone, so their cardinality comes from
                    // their own constructors.
                    Elements.Add(new Type14_FingerprintImageMajorCasePrint(e, RecordType));
                } else if (e.Name == Type14_FingerprintImageFingerMissing.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type14_FingerprintImageFingerMissing(e, RecordType));
                } else if (e.Name == Type14_FingerprintImageSegmentPositionSquare.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type14_FingerprintImageSegmentPositionSquare(e, RecordType));
                } else if (e.Name == Type14_FingerprintImagePELSALIOQuality.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type14_FingerprintImagePELSALIOQuality(e, RecordType));
                } else if (e.Name == Type14_FingerprintImageSegmentationQuality.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type14_FingerprintImageSegmentationQuality(e, RecordType));
                } else if (e.Name == Type14_FingerprintImageQuality.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type14_FingerprintImageQuality (e, RecordType));
                } else if (e.Name == Type14_FingerprintImageSegmentPositionPolygon.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type14_FingerprintImageSegmentPositionPolygon (e, RecordType));
                } else if (e.Name == Type14_FingerprintImageAcquisitionProfileCode.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type14_FingerprintImageAcquisitionProfileCode (e, RecordType));
                } else if (e.Name == Type14_FingerprintImageStitchedIndicator.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type14_FingerprintImageStitchedIndicator ( e, RecordType ) );
                } else if (e.Name != An2K11_Xml.CommentId) {
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// Returns the first child found under the finger position code name, or null when there is
        /// none; later ones are ignored.
        /// </summary>
        public ValueElement GetIdcCompElement() => 
            GetElementsByNameAndType<ValueElement>(FingerPositionCodeBase.Info).FirstOrDefault();

        /// <summary>
        /// Adds one conditional result tying the square segment position to the finger position
        /// code: the condition is that a square segment position element is present, and the
        /// consequence is that the first finger position code's value is a member of the listed
        /// class.
        /// </summary>
        private void AddTest_14_021_Dependent()
        {
            var tName = An2K11_Xml.Niem + "-Type14-14.021-CondCode Dependent";
            var xmlInfoSquare = Type14_FingerprintImageSegmentPositionSquare.Info;
            var xmlInfoIdcComp = FingerPositionCodeBase.Info;

            /* 
             * If some Finger Segment Position is present then 
             * the finger position code must be 13, 14, 15 
             * or 40-50. 
             */
            var fgpOfSquare = GetElementsByNameAndType<FieldTypeElement>(xmlInfoSquare);
            // Only the first finger position code is checked, matching GetIdcCompElement; when
            // none exists, null is handed to the membership condition.
            var idcCompCode = GetElementsByNameAndType<ValueElement>(xmlInfoIdcComp).FirstOrDefault();
            // The two ranges are cast to ValueType so they can share one list, which
            // CondElementValueMemberOf takes as its allowed set.
            var thenClass = ListUtilities.GetListFromRange(13, 15).Cast<ValueType>().ToList();
            thenClass.AddRange(ListUtilities.GetListFromRange(40, 50).Cast<ValueType>());
            var pelsalioImageType1 = new CondElementPresent(xmlInfoSquare, fgpOfSquare);
            var idcNotFlatCap = new CondElementValueMemberOf(xmlInfoIdcComp, idcCompCode, thenClass);
            // TestIfThen combines the two conditions under the test name built above, and the
            // single outcome is appended to Results.
            Results.Add(ConditionalTests.TestIfThen(tName, pelsalioImageType1, idcNotFlatCap));
        }
    }
}
