/*
 * Builds the iris image container of a Type-17 record from an XML node. The constructor names
 * image capture detail and eye position code as mandatory children and then calls Parse. Parse
 * walks each child node once and compares its name against a chain of known element names: the
 * first match creates the matching element, comment nodes are skipped, and anything else becomes
 * an UndefinedElement. The XmlInclude list tells XmlSerializer which concrete element types may
 * appear in Elements. GetIdcCompElement later reads back the eye position code that Parse stored.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ImageQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageCapture;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageIrisLowerEyelidBoundary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageIrisUpperEyelidBoundary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageOcclusion;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
/// <summary>
/// Reference Table 211
/// </summary>
[
/// Record Specific Types
XmlInclude(typeof(Type17_IrisEyePositionCode)), XmlInclude(typeof (Type17_IrisEyeRotationAngleText)),
XmlInclude(typeof (Type17_IrisEyeRotationUncertaintyValueText)), 
XmlInclude(typeof (Type17_IrisImageCapture)),
XmlInclude(typeof (Type17_IrisEyeColorAttributeCode)), XmlInclude(typeof (Type17_IrisImageMissingReasonCode)),
XmlInclude(typeof (Type17_IrisImageAcquisitionProfileCode)), XmlInclude(typeof (Type17_IrisImageStorageFormatCode)),
XmlInclude(typeof (Type17_IrisImageIrisPupilBoundary)), 
XmlInclude(typeof (Type17_IrisImageOcclusion)),
XmlInclude(typeof(Type17_IrisImageRangeMeasure)), XmlInclude(typeof(Type17_IrisImageGazeAngleMeasure)),
XmlInclude(typeof (Type17_IrisImageIrisUpperEyelidBoundary)),
XmlInclude(typeof (Type17_IrisImageIrisLowerEyelidBoundary)),
XmlInclude(typeof (Type17_IrisLowerBoundaryShapeCode)),
XmlInclude(typeof (Type17_IrisUpperBoundaryShapeCode)),
XmlInclude(typeof (Type17_IrisDiameterPixelQuantity)),
XmlInclude(typeof (Type17_IrisImageIrisScleraBoundary)),
XmlInclude(typeof (Type17_IrisImageAcquisitionLightingSpectrum)),
XmlInclude(typeof (Type17_ImageCaptureDetail)),
XmlInclude(typeof (Type17_ImageCompressionAlgorithmText)),
/// Simple Types
XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase)),
XmlInclude(typeof(BinaryBase64ObjectBase)),
XmlInclude(typeof(ImageVerticalPixelDensityValueBase)),
XmlInclude(typeof(ImageQualityBase)),
XmlInclude(typeof(ImageScaleUnitsCodeBase)),
XmlInclude(typeof(ImageHorizontalPixelDensityValueBase)),
XmlInclude(typeof(ImageBitsPerPixelQuantityBase)), 
XmlInclude(typeof(ImageColorSpaceCodeBase)),
XmlInclude(typeof(ImageCommentTextBase)),
XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase)),
XmlInclude(typeof (UndefinedElement))]
 


public class Type17_IrisImage : ContainerElement
{
    // Parameterless constructor for XmlSerializer; it builds no elements and does not parse.
    public Type17_IrisImage()
    {
    }

    public Type17_IrisImage(XmlNode root, uint recType) : base(root, recType)
    {
        // Set before Parse, so the mandatory list is in place by the time the children are built.
        MandatoryElements = new List<Xml_Information>()
        {
            Type17_ImageCaptureDetail.Info,
            Type17_IrisEyePositionCode.Info
        };
        // Parse runs last and only ever adds to Elements, never clearing it, so calling it a
        // second time would append a duplicate of every child.
        Parse();
    }

    // Sealed because the constructor calls it, so no subclass override can run on a partly built
    // object.
    public sealed override void Parse()
    {
        // Each child adds at most one entry, in document order, and nothing here rejects repeats.
        // For example, two IrisImageOcclusion children give two Type17_IrisImageOcclusion entries,
        // and an unknown element followed by a comment gives one UndefinedElement.
        foreach (XmlNode e in RootNode.ChildNodes)
        {
            
            //// simple types
            if (e.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
            {
                Elements.Add(new BinaryBase64ObjectBase(e, RecordType, 999));
                continue;
            }
            if (e.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
            {
                Elements.Add(new ImageBitsPerPixelQuantityBase(e, RecordType));
                continue;
            }
            if (e.Name == Type17_ImageCaptureDetail.Info.FullyQualifiedElementName)
            {
                // Image capture detail is one of the two mandatory children.
                Elements.Add(new Type17_ImageCaptureDetail(e, RecordType));
                continue;
            }
            if (e.Name == ImageColorSpaceCodeBase.Info.FullyQualifiedElementName)
            {
                // Object initialisers run after the constructor, so these values of 0 and 1
                // replace whatever the element's own constructor set, making the color space code
                // optional and single.
                Elements.Add(new ImageColorSpaceCodeBase(e, RecordType, 13)
                {
                    CardinalityMin = 0,
                    CardinalityMax = 1
                });
                continue;
            }
            if (e.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
            {
                Elements.Add(new ImageCommentTextBase(e, RecordType, 21));
                continue;
            }
            if (e.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
            {
                // Matched by the base type's element name but built as the Type17 subtype, which
                // the XmlInclude list names while the base type is not listed.
                Elements.Add(new Type17_ImageCompressionAlgorithmText(e, RecordType)
                {
                    CardinalityMin = 0,
                    CardinalityMax = 1
                });
                continue;
            }
            if (e.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
            {
                // This entry gets the same 0-to-1 override, as do horizontal pixel density, scale
                // units, vertical line length and vertical pixel density.
                Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(e, RecordType)
                {
                    CardinalityMin = 0,
                    CardinalityMax = 1
                });
                continue;
            }
            if (e.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
            {
                Elements.Add(new ImageHorizontalPixelDensityValueBase(e, RecordType)
                {
                    CardinalityMin = 0,
                    CardinalityMax = 1
                });
                continue;
            }
            if (e.Name == ImageQualityBase.Info.FullyQualifiedElementName)
            {
                // No initialiser follows here, so image quality keeps the cardinality its own
                // constructor sets, as do the base64 object, bits per pixel, capture detail and
                // comment text.
                Elements.Add(new ImageQualityBase(e, RecordType, 24, "IQS"));
                continue;
            }
            if (e.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
            {
                Elements.Add(new ImageScaleUnitsCodeBase(e, RecordType)
                {
                    CardinalityMin = 0,
                    CardinalityMax = 1
                });
                continue;
            }
            if (e.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
            {
                Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(e, RecordType)
                {
                    CardinalityMin = 0,
                    CardinalityMax = 1
                });
                continue;
            }
            if (e.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
            {
                Elements.Add(new ImageVerticalPixelDensityValueBase(e, RecordType)
                {
                    CardinalityMin = 0,
                    CardinalityMax = 1
                });
                continue;
            }
            
            //// record specific types
            if (e.Name == Type17_IrisEyePositionCode.Info.FullyQualifiedElementName)
            {
                // Eye position code is the other mandatory child and the element that
                // GetIdcCompElement returns.
                Elements.Add(new Type17_IrisEyePositionCode(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisEyeRotationAngleText.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisEyeRotationAngleText(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisEyeRotationUncertaintyValueText.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisEyeRotationUncertaintyValueText(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisImageCapture.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisImageCapture(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisEyeColorAttributeCode.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisEyeColorAttributeCode(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisImageAcquisitionLightingSpectrum.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisImageAcquisitionLightingSpectrum(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisDiameterPixelQuantity.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisDiameterPixelQuantity(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisImageMissingReasonCode.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisImageMissingReasonCode(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisImageAcquisitionProfileCode.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisImageAcquisitionProfileCode(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisImageStorageFormatCode.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisImageStorageFormatCode(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisImageIrisPupilBoundary.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisImageIrisPupilBoundary(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisImageIrisScleraBoundary.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisImageIrisScleraBoundary(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisImageIrisUpperEyelidBoundary.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisImageIrisUpperEyelidBoundary(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisImageIrisLowerEyelidBoundary.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisImageIrisLowerEyelidBoundary(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisImageOcclusion.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisImageOcclusion(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisImageRangeMeasure.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisImageRangeMeasure(e, RecordType));
                continue;
            }
            if (e.Name == Type17_IrisImageGazeAngleMeasure.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type17_IrisImageGazeAngleMeasure(e, RecordType));
                continue;
            }
            
            // Comment nodes are dropped and produce no entry in Elements.
            if (e.Name == An2K11_Xml.CommentId) continue;
            // Any other child, including one whose qualified name differs only in prefix or case
            // from an expected one, is kept as an UndefinedElement carrying this container's Info,
            // because every check above is an exact string comparison.
            Elements.Add(new UndefinedElement(e, Info, RecordType));
        }
    }

 

    // Returns the first ValueElement found for the eye position code info, or null when the lookup
    // yields nothing.
    public ValueElement GetIdcCompElement()
    {
        return GetElementsByNameAndType<ValueElement>(Type17_IrisEyePositionCode.Info, false).FirstOrDefault();
    }

    #region Information

    // Element name and namespace that identify this container; UndefinedElement receives it when
    // tagging unrecognised children.
    public static readonly Xml_Information Info = new Xml_Information("IrisImage", Xml_Namespace.Biom);

    #endregion

    
}
}
