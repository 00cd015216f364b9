/*
 * Builds the in-memory form of a FaceImage XML element. The parsing constructor sets this
 * element's cardinality and the list of mandatory child names, then calls Parse. Parse walks the
 * direct children of the root node and turns each recognised child into a typed element object
 * appended to Elements. A child is recognised by comparing its Name as a plain string with each
 * type's FullyQualifiedElementName, in a fixed sequence where the first match wins. Children that
 * match nothing are kept as UndefinedElement objects, except those whose name equals the comment
 * identifier. The parameterless constructor does none of this setup.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageDistortion;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAttribute;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageOcclusion;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageLightingArtifactsCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageFeaturePoint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageFeaturePointTierCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DPoseAngle;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionProfileCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageBoundary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageBoundingSquare;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageContour;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageDescriptionCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageDescriptionText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageEyeColorAttributeCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageHairColorAttributeCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImagePoseOffsetAngleMeasure;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageSubjectPoseCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageTransformationCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ImageQuality;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage
{
    // Every element type that Parse can add to Elements is listed so the XmlSerializer can handle
    // the derived types held in the element list. A new branch in Parse needs a matching
    // XmlInclude here, or serializing that element will fail. The undefined element type is
    // parsed but not listed.
    [XmlInclude(typeof(Type10_FaceImageEyeColorAttributeCode))]
    [XmlInclude(typeof(Type10_FaceImage3DPoseAngle))]
    [XmlInclude(typeof(Type10_FaceImageAttribute))]
    [XmlInclude(typeof(Type10_FaceImageDescriptionCode))]
    [XmlInclude(typeof(Type10_FaceImageDescriptionText))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Type10_FaceImageFeaturePoint))]
    [XmlInclude(typeof(Type10_FaceImageSubjectPoseCode))]
    [XmlInclude(typeof(Type10_FaceImageBoundary))]
    [XmlInclude(typeof(Type10_FaceImageHairColorAttributeCode))]
    [XmlInclude(typeof(Type10_FaceImagePoseOffsetAngleMeasure))]
    [XmlInclude(typeof(Type10_FaceImageAcquisitionSource))]
    [XmlInclude(typeof(Type10_FaceImageBoundingSquare))]
    [XmlInclude(typeof(Type10_FaceImageLightingArtifactsCode))]
    [XmlInclude(typeof(Type10_FaceImageFeaturePointTierCode))]
    [XmlInclude(typeof(Type10_FaceImage3DFeaturePoint))]
    [XmlInclude(typeof(Type10_FaceImageContour))]
    [XmlInclude(typeof(Type10_FaceImageOcclusion))]
    [XmlInclude(typeof(Type10_FaceImageAcquisitionProfileCode))]
    [XmlInclude(typeof(Type10_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageColorSpaceCodeBase))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageQualityBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(Type10_ImageCategoryCode))]
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(Type10_ImageDistortion))]
    [XmlInclude(typeof(Type10_FaceImageFeaturePointTierNumeric))]
    [XmlInclude(typeof(Type10_ImageTransformationCode))]
    public class Type10_FaceImage : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements.ContainerElement
    {
        /// <summary>
        /// Names this element by local name and namespace and is shared by all instances. Parse
        /// passes it to every UndefinedElement it creates, as the information of the enclosing
        /// element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FaceImage", Xml_Namespace.Biom);

        /// <summary>
        /// Empty constructor used for serialization
        /// </summary>
        public Type10_FaceImage()
        {
            
        }

        /// <summary>
        /// Parsing constructor
        /// </summary>
        /// <param name="root"></param>
        /// <param name="recType"></param>
        public Type10_FaceImage(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Only an instance built by parsing gets a minimum of 0 and a maximum of 1. Instances
            // made through the empty constructor keep whatever defaults the base class gives, so
            // code that reads these values after deserialization cannot rely on the values set
            // here.
            this.CardinalityMin = 0;
            this.CardinalityMax = 1;

            // Ten child names are listed as mandatory. Comment text, quality, distortion,
            // transformation and all face-specific children are parsed below but are absent from
            // this list. The list is built fresh for each instance, and Parse itself never reads
            // it, so a mandatory child missing from the XML raises no error inside Parse.
            this.MandatoryElements = new List<Xml_Information>
            {
                BinaryBase64ObjectBase.Info,
                Type10_ImageCaptureDetail.Info,
                ImageColorSpaceCodeBase.Info,
                ImageCompressionAlgorithmTextBase.Info,
                ImageHorizontalLineLengthPixelQuantityBase.Info,
                ImageHorizontalPixelDensityValueBase.Info,
                ImageScaleUnitsCodeBase.Info,
                Type10_ImageCategoryCode.Info,
                ImageVerticalLineLengthPixelQuantityBase.Info,
                ImageVerticalPixelDensityValueBase.Info
            };

            // Parse runs last, so the cardinality and the mandatory list are already in place once
            // construction returns. Because Parse is a sealed override, no subclass can substitute
            // its own version in this call.
            Parse();
        }

        /// <summary>
        /// Parses a Type-10 FaceImage element and sets the fields.
        /// </summary>
        public sealed override void Parse()
        {
            // Only direct children of the root are visited, and each matched child node is handed
            // whole to its type's constructor. Matching uses exact, case-sensitive equality on
            // XmlNode.Name, which is the qualified name including any prefix. A child whose Name
            // string differs from the expected one, for instance only by prefix, falls through to
            // the undefined case. Repeated children are each added in document order with no
            // duplicate check, and a root with no children adds nothing.
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                #region IMAGE >> TYPE 10 ELEMENTS

                // Check if the node is a Data entity
                if (e.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // The data object is the only branch given the argument 999. A few other
                    // branches below also pass extra arguments. These values belong to their own
                    // branch and must move with it if the checks are reordered.
                    Elements.Add(new BinaryBase64ObjectBase(e, RecordType, 999));
                    continue;
                }
                
                //*** CASE: ImageCaptureDetail

                if (e.Name == Type10_ImageCaptureDetail.Info.FullyQualifiedElementName)
                {
                    // Each branch ends with continue, so a matched child is added exactly once and
                    // never reaches the fallback at the bottom of the loop. A new branch without
                    // continue would add the child twice: once as its typed element and once as an
                    // UndefinedElement.
                    Elements.Add(new Type10_ImageCaptureDetail(e, RecordType));
                    continue;
                }

                //*** CASE: ImageColorSpaceCodeBase

                if (e.Name == ImageColorSpaceCodeBase.Info.FullyQualifiedElementName)
                {
                    // Passes 12 as an extra argument, unlike the neighbouring branches, which pass
                    // only the node and the record type.
                    Elements.Add(new ImageColorSpaceCodeBase(e, RecordType, 12));
                    continue;
                }

                //*** CASE: ImageCommentTextBase
                
                if (e.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
                {
                    // Comment text is built with the extra argument 38. It is not in the mandatory
                    // list, so a record without it still parses the same way.
                    Elements.Add(new ImageCommentTextBase(e, RecordType, 38));
                    continue;
                }

                //*** CASE: ImageCompressionAlgorithmTextBase

                if (e.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageCompressionAlgorithmTextBase(e, RecordType));
                    continue;
                }

                //*** CASE: ImageHorizontalLineLengthPixelQuantityBase

                if (e.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(e, RecordType));
                    continue;
                }
                
                //*** CASE: ImageHorizontalPixelDensityValueBase

                if (e.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(e, RecordType));
                    continue;
                }
                
                //*** CASE: ImageQualityBase

                if (e.Name == ImageQualityBase.Info.FullyQualifiedElementName)
                {
                    // Quality is the one branch with two extra arguments, 24 and the string "SQS".
                    // Like comment text, it is optional as far as the mandatory list is concerned.
                    Elements.Add(new ImageQualityBase(e, RecordType, 24, "SQS"));
                    continue;
                }
                
                //*** CASE: ImageScaleUnitsCodeBase

                if (e.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageScaleUnitsCodeBase(e, RecordType));
                    continue;
                }

                //*** CASE: Type10_ImageCategoryCode

                if (e.Name == Type10_ImageCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_ImageCategoryCode(e, RecordType));
                    continue;
                }
                
                //*** CASE: ImageVerticalLineLengthPixelQuantityBase

                if (e.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(e, RecordType));
                    continue;
                }

                //*** CASE: ImageVerticalPixelDensityValueBase

                if (e.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageVerticalPixelDensityValueBase(e, RecordType));
                    continue;
                }

                //*** CASE: Type10_ImageDistortion

                if (e.Name == Type10_ImageDistortion.Info.FullyQualifiedElementName)
                {
                    // If two branches ever compared against the same name, only the earlier one
                    // could match, because of the continue after each add. The order of checks
                    // therefore decides which type a shared name becomes.
                    Elements.Add(new Type10_ImageDistortion(e, RecordType));
                    continue;
                }
                
                #endregion

                #region Type 10 Face Elements

                //*** CASE: Type10_FaceImage.Type10_FaceImage3DPoseAngle

                if (e.Name == Type10_FaceImage3DPoseAngle.Info.FullyQualifiedElementName)
                {
                    // Face-specific checks start here. A new face child type needs its own branch
                    // with a continue. Without one, the child is still read, but only as an
                    // UndefinedElement, so any typed handling of it is lost.
                    Elements.Add(new Type10_FaceImage3DPoseAngle(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageAcquisitionProfileCode

                if (e.Name == Type10_FaceImageAcquisitionProfileCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageAcquisitionProfileCode(e, RecordType));
                    continue;
                }

                //*** CASE: Type10_FaceImageAttribute

                if (e.Name == Type10_FaceImageAttribute.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageAttribute(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageDescriptionCode

                if (e.Name == Type10_FaceImageDescriptionCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageDescriptionCode(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageDescriptionText

                if (e.Name == Type10_FaceImageDescriptionText.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageDescriptionText(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageEyeColorAttributeCode

                if (e.Name == Type10_FaceImageEyeColorAttributeCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageEyeColorAttributeCode(e, RecordType));
                    continue;
                }

                //*** CASE: Type10_FaceImageFeaturePoint

                if (e.Name == Type10_FaceImageFeaturePoint.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageFeaturePoint(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageHairColorAttributeCode

                if (e.Name == Type10_FaceImageHairColorAttributeCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageHairColorAttributeCode(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImagePoseOffsetAngleMeasure

                if (e.Name == Type10_FaceImagePoseOffsetAngleMeasure.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImagePoseOffsetAngleMeasure(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageSubjectPoseCode

                if (e.Name == Type10_FaceImageSubjectPoseCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageSubjectPoseCode(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageAcquisitionSource

                if (e.Name == Type10_FaceImageAcquisitionSource.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageAcquisitionSource(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageBoundingSquare

                if (e.Name == Type10_FaceImageBoundingSquare.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageBoundingSquare(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageBoundary

                if (e.Name == Type10_FaceImageBoundary.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageBoundary(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageLightingArtifactsCode

                if (e.Name == Type10_FaceImageLightingArtifactsCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageLightingArtifactsCode(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageFeaturePointTierCode

                if (e.Name == Type10_FaceImageFeaturePointTierCode.Info.FullyQualifiedElementName)
                {
                    // Tier code and tier numeric are separate branches, each matched by its own
                    // name and producing its own type. A child carrying one of these names never
                    // reaches the other check.
                    Elements.Add(new Type10_FaceImageFeaturePointTierCode(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageFeaturePointTierNumeric

                if (e.Name == Type10_FaceImageFeaturePointTierNumeric.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageFeaturePointTierNumeric(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImage3DFeaturePoint

                if (e.Name == Type10_FaceImage3DFeaturePoint.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImage3DFeaturePoint(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageContour

                if (e.Name == Type10_FaceImageContour.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageContour(e, RecordType));
                    continue;
                }

                //*** CASE: FaceImageOcclusion

                if (e.Name == Type10_FaceImageOcclusion.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageOcclusion(e, RecordType));
                    continue;
                }

                //*** CASE: ImageTransformationCode

                if (e.Name == Type10_ImageTransformationCode.Info.FullyQualifiedElementName)
                {
                    // Transformation code is handled like every other branch. Its position among
                    // the face checks only changes how many comparisons run before it matches.
                    Elements.Add(new Type10_ImageTransformationCode(e, RecordType));
                    continue;
                }
                
                #endregion

                // An unmatched child is dropped only when its Name equals An2K11_Xml.CommentId.
                // Every other unmatched child is stored, including text or whitespace nodes (named
                // #text or #whitespace) if the loaded document keeps them.
                if (e.Name != An2K11_Xml.CommentId)
                {
                    // Unknown children stay in Elements alongside the typed ones, in document
                    // order, with this element's Info passed in. Their presence therefore shows up
                    // to any code that walks Elements.
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }
    }
}
