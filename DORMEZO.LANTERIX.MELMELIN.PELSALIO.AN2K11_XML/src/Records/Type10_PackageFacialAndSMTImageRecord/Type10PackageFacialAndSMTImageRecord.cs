using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ImageQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageHashValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord
{
    /// <summary>
    /// Facial and SMT image record: a face image or a physical feature (scar, mark, tattoo)
    /// image.
    /// </summary>
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(Type10_ImageHashValue))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(Type10_FaceImage))]
    [XmlInclude(typeof(Type10_PhysicalFeatureImage))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    public class Type10PackageFacialAndSMTImageRecord : Record
    {
        public static readonly uint RecType = 10;

        public static Xml_Information Info = new Xml_Information("PackageFacialAndSMTImageRecord", Xml_Namespace.Melmelin);

        public Type10PackageFacialAndSMTImageRecord(XmlNode root)
            : base(root, RecType)
        {
            RecordType = RecType;
            MandatoryElements = new List<Xml_Information>
                                    {
                                        RecordCategoryCodeBase.Info,
                                        ImageReferenceIdentificationBase.Info
                                    };
        }

        public Type10PackageFacialAndSMTImageRecord()
        {
        }

        /// <summary>
        /// An unknown node directly after the category code and the image reference is user
        /// defined; anywhere else it is undefined.
        /// </summary>
        public override void Parse()
        {
            var hasCategoryCode = false;
            var hasReferenceId = false;
            var position = 0;
            foreach (XmlNode childNode in RootNode)
            {
                position++;
                if (childNode.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(childNode, RecordType));
                    hasCategoryCode = true;
                }
                else if (childNode.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(childNode, RecordType));
                    hasReferenceId = hasCategoryCode;
                }
                else if (childNode.Name == ProcessAnnotationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ProcessAnnotationBase(childNode, RecordType));
                else if (childNode.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new AssociatedContextBase(childNode, RecordType));
                else if (childNode.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_ImageHashValue(childNode, RecordType));
                else if (childNode.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SourceRepresentationBase(childNode, RecordType));
                else if (childNode.Name == Type10_FaceImage.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_FaceImage(childNode, RecordType));
                else if (childNode.Name == Type10_PhysicalFeatureImage.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_PhysicalFeatureImage(childNode, RecordType));
                else if (childNode.Name != An2K11_Xml.CommentId)
                {
                    position--;
                    if (hasCategoryCode && hasReferenceId && position == 2)
                        Elements.Add(new UserDefinedElement(childNode, RecordType));
                    else
                        Elements.Add(new UndefinedElement(childNode, Info, RecordType));
                }
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());
            Results.Add(TestFaceOrPhysicalImage());
            AddTestImageContainerDependent();
            Results.Add(TestConditional_10_013_IMT("10.013-CondCode Dependent-IMT"));
            AddConditionalSmt(PhysicalFeatureImage.PhysicalFeatureRALSAVIACode.Type10_PhysicalFeatureRALSAVIACode.Info);
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
            FaceConditionals();
            RecordTests.AddValuesHpoVpo(this, 0);
            AddValueTest_10_025();
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            ImageFeatureTests.TestImageFormatValid(this);
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false);
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false);
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false);
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false);
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false);
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false);
        }

        /// <summary>
        /// Derives the image category: the explicit category code wins, then a face image implies
        /// face, then the physical feature category code; face is the fallback.
        /// </summary>
        public IdcHelper.eIDCTypes GetIdcType()
        {
            var imageCategoryCode = GetElementsByNameAndType<ValueElement>(ImageCategoryCode.Type10_ImageCategoryCode.Info).FirstOrDefault();
            if (imageCategoryCode != null)
                return IdcHelper.IdcTypeFromString(imageCategoryCode.GetValueString(imageCategoryCode.AllowWhiteSpace));

            if (GetElementsByName(Type10_FaceImage.Info).Any())
                return IdcHelper.eIDCTypes.Face;

            var pfImage = GetElementsByName(Type10_PhysicalFeatureImage.Info).FirstOrDefault();
            var categoryCode = pfImage?.GetElementsByNameAndType<ValueElement>(
                PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureCategoryCode.Type10_PhysicalFeatureCategoryCode.Info, true).FirstOrDefault();
            if (categoryCode != null)
            {
                switch (categoryCode.GetValueString(categoryCode.AllowWhiteSpace).ToUpper())
                {
                    case "SCAR":
                    case "PIERCING":
                        return IdcHelper.eIDCTypes.Scar;
                    case "TATTOO":
                    case "CHEMICAL":
                    case "BRANDED":
                    case "CUT":
                        return IdcHelper.eIDCTypes.Tattoo;
                    case "MARK":
                        return IdcHelper.eIDCTypes.Mark;
                }
            }
            return IdcHelper.eIDCTypes.Face;
        }

        /// <summary>
        /// The acquisition profile code must be present exactly when the image category is FACE.
        /// </summary>
        public Result TestConditional_10_013_IMT(string testName)
        {
            var sapFieldInfo = FaceImage.FaceImageAcquisitionProfileCode.Type10_FaceImageAcquisitionProfileCode.Info;
            var imageCategoryCodeInfo = ImageCategoryCode.Type10_ImageCategoryCode.Info;
            var imageCategoryCodeValue = GetElementsByNameAndType<ValueElement>(imageCategoryCodeInfo).FirstOrDefault();
            var sapPresent = new CondElementPresent(sapFieldInfo, GetElementsByNameAndType<ValueElement>(sapFieldInfo, true));
            var facePresent = new CondElementValueStringEquals(imageCategoryCodeInfo, imageCategoryCodeValue, "FACE");
            return ConditionalTests.TestIfAndOnlyIf(TestNameFormat(testName), sapPresent, facePresent);
        }

        /// <summary>
        /// A face-only element may be present only when the image category is FACE (with negative,
        /// only when it is not). Nothing is recorded when the element is absent.
        /// </summary>
        private void AddConditionalFace(Xml_Information eleInfo, bool negative = false)
        {
            var fields = GetElementsByNameAndType<FieldTypeElement>(eleInfo, true);
            if (fields.Count == 0) return;
            var imageCategoryCodeInfo = ImageCategoryCode.Type10_ImageCategoryCode.Info;
            var imageCategoryCodeValue = GetElementsByNameAndType<ValueElement>(imageCategoryCodeInfo).FirstOrDefault();
            var condValue = new CondElementValueStringEquals(imageCategoryCodeInfo, imageCategoryCodeValue, "FACE", negative);
            var condPresent = new CondElementPresent(eleInfo, fields);
            Results.Add(ConditionalTests.TestIfThen(TestNameFormat(fields[0].TestNameFormat("CondCode Dependent-IMT")), condPresent, condValue));
        }

        private void FaceConditionals()
        {
            AddConditionalFace(FaceImage.FaceImageBoundingSquare.Type10_FaceImageBoundingSquare.Info);
            AddConditionalFace(FaceImage.FaceImageBoundary.Type10_FaceImageBoundary.Info);
            AddConditionalFace(ImageDistortion.Type10_ImageDistortion.Info);
            AddConditionalFace(FaceImage.FaceImageLightingArtifactsCode.Type10_FaceImageLightingArtifactsCode.Info);
            AddConditionalFace(FaceImage.FaceImageSubjectPoseCode.Type10_FaceImageSubjectPoseCode.Info);
            AddConditionalFace(FaceImage.FaceImagePoseOffsetAngleMeasure.Type10_FaceImagePoseOffsetAngleMeasure.Info);
            AddConditionalFace(FaceImage.FaceImageAcquisitionSource.Type10_FaceImageAcquisitionSource.Info);
            AddConditionalFace(ImageQualityBase.Info);
            AddConditionalFace(FaceImage.FaceImage3DPoseAngle.Type10_FaceImage3DPoseAngle.Info);
            AddConditionalFace(FaceImage.FaceImageDescriptionCode.Type10_FaceImageDescriptionCode.Info);
            AddConditionalFace(FaceImage.FaceImageDescriptionText.Type10_FaceImageDescriptionText.Info);
            AddConditionalFace(FaceImage.FaceImageEyeColorAttributeCode.Type10_FaceImageEyeColorAttributeCode.Info);
            AddConditionalFace(FaceImage.FaceImageHairColorAttributeCode.Type10_FaceImageHairColorAttributeCode.Info);
            AddConditionalFace(FaceImage.FaceImageFeaturePoint.Type10_FaceImageFeaturePoint.Info);
            AddConditionalFace(FaceImage.FaceImageFeaturePointTierCode.Type10_FaceImageFeaturePointTierCode.Info);
            AddConditionalFace(FaceImage.FaceImageFeaturePointTierCode.Type10_FaceImageFeaturePointTierNumeric.Info);
            AddConditionalFace(FaceImage.FaceImage3DFeaturePoint.Type10_FaceImage3DFeaturePoint.Info);
            AddConditionalFace(FaceImage.FaceImageContour.Type10_FaceImageContour.Info);
            // Physical feature size may occur only when the category is not FACE.
            AddConditionalFace(PhysicalFeatureImage.PhysicalFeatureSize.Type10_PhysicalFeatureSize.Info, true);
            AddConditionalFace(FaceImage.FaceImageOcclusion.Type10_FaceImageOcclusion.Info);
        }

        /// <summary>
        /// A physical feature element may be present only for the categories SCAR, MARK and
        /// TATTOO. Nothing is recorded when the element is absent.
        /// </summary>
        private void AddConditionalSmt(Xml_Information eleInfo)
        {
            var dependentFields = GetElementsByNameAndType<FieldTypeElement>(eleInfo, true);
            if (dependentFields.Count == 0) return;
            var imageCategoryCodeInfo = ImageCategoryCode.Type10_ImageCategoryCode.Info;
            var imageCategoryCodeValue = GetElementsByNameAndType<ValueElement>(imageCategoryCodeInfo).FirstOrDefault();
            var condValue = new CondElementValueMemberOf(imageCategoryCodeInfo, imageCategoryCodeValue, new List<string> { "SCAR", "MARK", "TATTOO" });
            var dependentPresent = new CondElementPresent(eleInfo, dependentFields);
            Results.Add(ConditionalTests.TestIfThen(TestNameFormat(dependentFields[0].TestNameFormat("CondCode Dependent-IMT")), dependentPresent, condValue));
        }

        /// <summary>
        /// A face image must be present exactly when the category code is FACE, a physical
        /// feature image exactly when it is not.
        /// </summary>
        private void AddTestImageContainerDependent()
        {
            var imageCategoryCodeInfo = ImageCategoryCode.Type10_ImageCategoryCode.Info;
            var imageCategoryCodeValue = GetElementsByNameAndType<ValueElement>(imageCategoryCodeInfo).FirstOrDefault();
            var facePresent = new CondElementPresent(Type10_FaceImage.Info, GetElementsByName(Type10_FaceImage.Info));
            var physicalPresent = new CondElementPresent(Type10_PhysicalFeatureImage.Info, GetElementsByName(Type10_PhysicalFeatureImage.Info));
            Results.Add(ConditionalTests.TestIfAndOnlyIf(TestNameFormat("FaceImageDependent", An2K11_Xml.Niem), facePresent,
                new CondElementValueStringEquals(imageCategoryCodeInfo, imageCategoryCodeValue, "FACE")));
            Results.Add(ConditionalTests.TestIfAndOnlyIf(TestNameFormat("PhysicalFeatureImageDependent", An2K11_Xml.Niem), physicalPresent,
                new CondElementValueStringEquals(imageCategoryCodeInfo, imageCategoryCodeValue, "FACE", true)));
        }

        /// <summary>
        /// When both are present, the yaw angle and the pose offset angle must have opposite
        /// values.
        /// </summary>
        private void AddValueTest_10_025()
        {
            var yawInfo = FaceImage.FaceImage3DPoseAngle.Type10_PoseYawAngleMeasure.Info;
            var offsetInfo = FaceImage.FaceImagePoseOffsetAngleMeasure.Type10_FaceImagePoseOffsetAngleMeasure.Info;
            var yawValues = GetElementsByNameAndType<ValueElement>(yawInfo, true);
            var offsetValues = GetElementsByNameAndType<ValueElement>(offsetInfo, true);
            var oppositeSet = new CondElementsValueOpposite(yawInfo, offsetInfo, yawValues.FirstOrDefault(), offsetValues.FirstOrDefault());
            Results.Add(ConditionalTests.TestIfAThenIfBThenC(TestNameFormat("10.025-YAW-10.021-Opposite"),
                new CondElementPresent(yawInfo, yawValues), new CondElementPresent(offsetInfo, offsetValues), oppositeSet));
        }

        /// <summary>
        /// Exactly one of face image and physical feature image must be present.
        /// </summary>
        private Result TestFaceOrPhysicalImage()
        {
            var facePresent = new CondElementPresent(Type10_FaceImage.Info, GetElementsByName(Type10_FaceImage.Info));
            var physicalPresent = new CondElementPresent(Type10_PhysicalFeatureImage.Info, GetElementsByName(Type10_PhysicalFeatureImage.Info));
            return ConditionalTests.TestXor(TestNameFormat("FaceOrPhysicalFeatureImage", An2K11_Xml.Niem), facePresent, physicalPresent);
        }
    }
}
