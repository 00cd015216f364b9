/*
 * Turns a FingerImpressionImage XML element into a container of typed child elements and adds one
 * conditional test across them. The constructor records three mandatory child names and then calls
 * Refine. Refine walks each direct child of RootNode, compares its fully qualified name with the
 * Info of known element classes and wraps it in the matching class, giving most image attributes
 * 0..1 cardinality. Test runs the base tests and then a rule that ties a segment position square
 * to a set of finger position codes. GetIdcCompElement lets callers fetch the finger position code
 * element from the filled Elements list.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageFingerMissing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageMajorCasePrint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImagePELSALIOQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageSegmentPositionPolygon;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageSegmentPositionSquare;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageSegmentationQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage
{
    /// <summary>
    /// XmlInclude registers these derived types with XmlSerializer, so objects of them held in the
    /// container can be serialized and deserialized through their base types.
    /// </summary>
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof (BinaryBase64ObjectBase))]
    [XmlInclude(typeof (ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof (Type14_ImageCaptureDetail))]
    [XmlInclude(typeof (ImageCommentTextBase))]
    [XmlInclude(typeof (ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof (ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof (ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof (Type14_FingerprintImageMajorCasePrint))]
    [XmlInclude(typeof (ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof (ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof (Type14_FingerPositionCode))]
    [XmlInclude(typeof (Type14_FingerprintImagePELSALIOQuality))]
    [XmlInclude(typeof (Type14_FingerprintImageFingerMissing))]
    [XmlInclude(typeof (Type14_FingerprintImageQuality))]
    [XmlInclude(typeof (Type14_FingerprintImageAcquisitionProfileCode))]
    [XmlInclude(typeof (Type14_FingerprintImageStitchedIndicator))]
    public class Type14_FingerImpressionImage : ContainerElement
    {
        /// <summary>
        /// Name and namespace of this container; it is also passed to each UndefinedElement, so
        /// unknown children carry this parent's identity.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FingerImpressionImage", Xml_Namespace.Biom);

        /// <summary>
        /// Leaves the element list unfilled; XmlSerializer needs a public parameterless constructor
        /// to create the type.
        /// </summary>
        public Type14_FingerImpressionImage()
        {
        }

        /// <summary>
        /// MandatoryElements is assigned before Refine runs and names the capture detail,
        /// impression capture category code and finger position code children.
        /// </summary>
        public Type14_FingerImpressionImage(XElement root, uint recType) : base(root, recType)
        {
            MandatoryElements = new List<Xml_Information>
            {
                Type14_ImageCaptureDetail.Info,
                FingerprintImageImpressionCaptureCategoryCodeBase.Info,
                FingerPositionCodeBase.Info
            };
            Refine();
        }

        /// <summary>
        /// Refine is called from the constructor, and sealing it means a subclass cannot replace
        /// what runs during construction.
        /// </summary>
        public sealed override void Refine()
        {
            // Only direct children are visited; nested content is left to the classes that wrap
            // them. Each child goes down the else-if chain and the first matching name wins. A
            // repeated child is added again each time it appears rather than merged.
            foreach (XElement xElement in RootNode.Elements())
            {
                if (xElement.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // Like the other image attributes below, it gets CardinalityMin 0 and
                    // CardinalityMax 1 through an object initializer. The initializer runs after
                    // the constructor, so it overrides any bounds the constructor set. The 999 is
                    // passed to the constructor as it stands.
                    Elements.Add(new BinaryBase64ObjectBase(xElement, RecordType, 999)
                    {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                }
                else if (xElement.FullyQualifiedName() == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageBitsPerPixelQuantityBase(xElement, RecordType)
                    {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                }
                else if (xElement.FullyQualifiedName() == Type14_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    // Capture detail keeps whatever cardinality its own constructor gives it; it
                    // is one of the mandatory children named in the constructor.
                    Elements.Add(new Type14_ImageCaptureDetail(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == ImageCommentTextBase.Info.FullyQualifiedElementName)
                {
                    // Comment text gets no bounds here, unlike its neighbours; the 20 is passed
                    // through to its constructor as it stands.
                    Elements.Add(new ImageCommentTextBase(xElement, RecordType, 20));
                }
                else if (xElement.FullyQualifiedName() == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCompressionAlgorithmTextBase(xElement, RecordType)
                    {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                }
                else if (xElement.FullyQualifiedName() == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(xElement, RecordType)
                    {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                }
                else if (xElement.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(xElement, RecordType)
                    {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                }
                else if (xElement.FullyQualifiedName() == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageScaleUnitsCodeBase(xElement, RecordType)
                    {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                }
                else if (xElement.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(xElement, RecordType)
                    {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                }
                else if (xElement.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalPixelDensityValueBase(xElement, RecordType)
                    {
                        CardinalityMin = 0,
                        CardinalityMax = 1
                    });
                }
                else if (xElement.FullyQualifiedName() == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    // Matched by the base class Info but wrapped in the Type14 subclass, so the
                    // Type-14 wrapper handles the shared element name.
                    Elements.Add(new Type14_FingerprintImageImpressionCaptureCategoryCode(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // Built with field number 13, mnemonic FGP and a replacement range list.
                    // Because the list is non-empty, it overrides the 1–10 and 16–17 defaults in
                    // Type14_FingerPositionCode. Here 0–19, 33, 36 and 40–50 are allowed, so a
                    // value of 45 falls in the last range while 25 falls in none.
                    Elements.Add(new Type14_FingerPositionCode(xElement, RecordType, 13, "FGP", new List<ValueRange>
                    {
                        new ValueRange(0, 19),
                        new ValueRange(33, 33),
                        new ValueRange(36, 36),
                        new ValueRange(40, 50)
                    }));
                }
                else if (xElement.FullyQualifiedName() == Type14_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_FingerprintImageMajorCasePrint(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type14_FingerprintImageFingerMissing.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_FingerprintImageFingerMissing(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type14_FingerprintImageSegmentPositionSquare.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_FingerprintImageSegmentPositionSquare(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type14_FingerprintImagePELSALIOQuality.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_FingerprintImagePELSALIOQuality(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type14_FingerprintImageSegmentationQuality.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_FingerprintImageSegmentationQuality(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type14_FingerprintImageQuality.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_FingerprintImageQuality(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type14_FingerprintImageSegmentPositionPolygon.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_FingerprintImageSegmentPositionPolygon(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type14_FingerprintImageAcquisitionProfileCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_FingerprintImageAcquisitionProfileCode(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type14_FingerprintImageStitchedIndicator.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type14_FingerprintImageStitchedIndicator(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(xElement, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// The 14.021 conditional result is appended after whatever base.Test produces.
        /// </summary>
        public override void Test()
        {
            base.Test();
            AddTest_14_021_Dependent();
        }

        /// <summary>
        /// Returns the first child that matches the finger position code name and is a
        /// ValueElement, or null when Refine found none. Any further occurrences are ignored.
        /// </summary>
        public ValueElement GetIdcCompElement()
        {
            return GetElementsByNameAndType<ValueElement>(FingerPositionCodeBase.Info).FirstOrDefault();
        }

        /// <summary>
        /// Builds an if-then check: if a segment position square element is present, the finger
        /// position code must be one of the acceptable values. Both inputs are read from Elements,
        /// so this must run after Refine has filled it.
        /// </summary>
        private void AddTest_14_021_Dependent()
        {
            string name = SharedConstants.Niem + "-Type14-14.021-CondCode Dependent";
            Xml_Information rep = Type14_FingerprintImageSegmentPositionSquare.Info;
            Xml_Information posCode = FingerPositionCodeBase.Info;
            List<FieldTypeElement> rep1 = GetElementsByNameAndType<FieldTypeElement>(rep);
            // posCode1 is null when no finger position code exists; it is still handed to the
            // condition together with the name in posCode.
            ValueElement posCode1 = GetElementsByNameAndType<ValueElement>(posCode).FirstOrDefault();
            // The acceptable values are the 13–15 and 40–50 lists from GetListFromRange, cast to
            // ValueType so both ranges fit in one list. For example, a square with position 14 or
            // 42 meets the rule and one with position 3 does not.
            List<ValueType> acceptable = ListUtilities.GetListFromRange(13, 15).Cast<ValueType>().ToList();
            acceptable.AddRange(ListUtilities.GetListFromRange(40, 50).Cast<ValueType>());

            CondElementPresent ifElement = new CondElementPresent(rep, rep1, false);
            CondElementValueMemberOf thenElement = new CondElementValueMemberOf(posCode, posCode1, acceptable,false);
            // TestIfThen combines the two conditions under the given name, and its result joins
            // the other test outcomes in Results.
            Results.Add(ConditionalTests.TestIfThen(name, ifElement, thenElement));
        }
    }
}
