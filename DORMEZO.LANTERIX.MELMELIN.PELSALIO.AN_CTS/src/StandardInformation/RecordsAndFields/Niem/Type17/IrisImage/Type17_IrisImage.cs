/*
 * Turns one IrisImage XML element into a tree of checker objects. The constructor sets the two
 * mandatory children and then calls Refine. Refine walks the direct children and wraps each one it
 * recognises in a matching checker, which it adds to Elements. Some branches also pass a field
 * number, a mnemonic or cardinality limits of zero to one. An unrecognised child becomes an
 * UndefinedElement, except one whose qualified name equals SharedConstants.CommentId, which is
 * skipped. GetIdcCompElement reads from Elements, not the raw XML, so it sees only what Refine
 * produced.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ImageQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageAcquisitionLightingSpectrum;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageCapture;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageIrisLowerEyelidBoundary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageIrisUpperEyelidBoundary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageOcclusion;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage
{
    // XmlSerializer needs every concrete child type that can sit in Elements listed here; a new
    // branch in Refine without a matching XmlInclude makes serialization of this container fail
    // for that child.
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type17_IrisImageAcquisitionLightingSpectrum))]
    [XmlInclude(typeof(Type17_IrisImageMissingReasonCode))]
    [XmlInclude(typeof(Type17_IrisEyeColorAttributeCode))]
    [XmlInclude(typeof(Type17_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageColorSpaceCodeBase))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(Type17_ImageCompressionAlgorithmText))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageQualityBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(Type17_IrisEyePositionCode))]
    [XmlInclude(typeof(Type17_IrisEyeRotationAngleText))]
    [XmlInclude(typeof(Type17_IrisEyeRotationUncertaintyValueText))]
    [XmlInclude(typeof(Type17_IrisImageCapture))]
    [XmlInclude(typeof(Type17_IrisImageRangeMeasure))]
    [XmlInclude(typeof(Type17_IrisUpperBoundaryShapeCode))]
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(Type17_IrisImageAcquisitionProfileCode))]
    [XmlInclude(typeof(Type17_IrisImageStorageFormatCode))]
    [XmlInclude(typeof(Type17_IrisImageIrisPupilBoundary))]
    [XmlInclude(typeof(Type17_IrisImageIrisScleraBoundary))]
    [XmlInclude(typeof(Type17_IrisImageOcclusion))]
    [XmlInclude(typeof(Type17_IrisDiameterPixelQuantity))]
    [XmlInclude(typeof(Type17_IrisImageGazeAngleMeasure))]
    [XmlInclude(typeof(Type17_IrisImageIrisUpperEyelidBoundary))]
    [XmlInclude(typeof(Type17_IrisImageIrisLowerEyelidBoundary))]
    [XmlInclude(typeof(Type17_IrisLowerBoundaryShapeCode))]
    public class Type17_IrisImage : ContainerElement
    {
        // Parameterless constructor exists for XmlSerializer; it runs no Refine, so Elements stays
        // as the base leaves it.
        public Type17_IrisImage()
        {
        }

        // Builds the container from one IrisImage element and sorts its children into checkers for
        // the given record type.
        public Type17_IrisImage(XElement root, uint recType)
            : base(root, recType)
        {
            // Image capture detail and eye position code are the only children required here; this
            // list must be set before Refine so later tests see it.
            MandatoryElements = new List<Xml_Information> { Type17_ImageCaptureDetail.Info, Type17_IrisEyePositionCode.Info };
            // Refine depends on RootNode and RecordType, which the base constructor sets before
            // this line runs. Refine only appends to Elements and never clears it, so a second
            // call on the same instance would add a second checker for every child. For example,
            // one eye position code would end up counted twice.
            Refine();
        }

        // Sealed because the constructor calls it; an override in a subclass would run before that
        // subclass is constructed.
        public sealed override void Refine()
        {
            // Only direct children are examined, in document order, so duplicates each become
            // their own checker and cardinality limits are left to later tests.
            foreach (XElement element in RootNode.Elements())
            {
                // Matching is on the namespace-qualified name, so an element with the right local
                // name in another namespace falls through to UndefinedElement.
                if (element.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                    Elements.Add(new BinaryBase64ObjectBase(element, RecordType, 999));
                else if (element.FullyQualifiedName() == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageBitsPerPixelQuantityBase(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_ImageCaptureDetail.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_ImageCaptureDetail(element, RecordType));
                else if (element.FullyQualifiedName() == ImageColorSpaceCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageColorSpaceCodeBase(element, RecordType, 13) { CardinalityMin = 0, CardinalityMax = 1 });
                else if (element.FullyQualifiedName() == ImageCommentTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageCommentTextBase(element, RecordType, 21));
                else if (element.FullyQualifiedName() == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_ImageCompressionAlgorithmText(element, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                else if (element.FullyQualifiedName() == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(element, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                else if (element.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(element, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                else if (element.FullyQualifiedName() == ImageQualityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageQualityBase(element, RecordType, 24, "IQS"));
                else if (element.FullyQualifiedName() == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageScaleUnitsCodeBase(element, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                else if (element.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(element, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                else if (element.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageVerticalPixelDensityValueBase(element, RecordType) { CardinalityMin = 0, CardinalityMax = 1 });
                else if (element.FullyQualifiedName() == Type17_IrisEyePositionCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisEyePositionCode(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisEyeRotationAngleText.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisEyeRotationAngleText(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisEyeRotationUncertaintyValueText.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisEyeRotationUncertaintyValueText(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisImageCapture.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageCapture(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisEyeColorAttributeCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisEyeColorAttributeCode(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisImageAcquisitionLightingSpectrum.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageAcquisitionLightingSpectrum(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisDiameterPixelQuantity.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisDiameterPixelQuantity(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisImageMissingReasonCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageMissingReasonCode(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisImageAcquisitionProfileCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageAcquisitionProfileCode(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisImageStorageFormatCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageStorageFormatCode(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisImageIrisPupilBoundary.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageIrisPupilBoundary(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisImageIrisScleraBoundary.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageIrisScleraBoundary(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisImageIrisUpperEyelidBoundary.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageIrisUpperEyelidBoundary(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisImageIrisLowerEyelidBoundary.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageIrisLowerEyelidBoundary(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisImageOcclusion.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageOcclusion(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisImageRangeMeasure.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageRangeMeasure(element, RecordType));
                else if (element.FullyQualifiedName() == Type17_IrisImageGazeAngleMeasure.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisImageGazeAngleMeasure(element, RecordType));
                else if (element.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(element, Info, RecordType));
            }
        }

        // Returns the first eye position code child, or null when the record has none; later
        // duplicates are ignored.
        public ValueElement GetIdcCompElement()
        {
            // The search runs over the checkers Refine built, not over the XML. An eye position
            // code in another namespace became an UndefinedElement and is not found here. The
            // result is typed as ValueElement, so a caller gets only the base members and must
            // handle null before using it.
            return GetElementsByNameAndType<ValueElement>(Type17_IrisEyePositionCode.Info, false).FirstOrDefault();
        }

        // new hides the base Info so lookups by this type resolve to IrisImage in the Biom
        // namespace.
        public static new readonly Xml_Information Info = new Xml_Information("IrisImage", Xml_Namespace.Biom);
    }
}
