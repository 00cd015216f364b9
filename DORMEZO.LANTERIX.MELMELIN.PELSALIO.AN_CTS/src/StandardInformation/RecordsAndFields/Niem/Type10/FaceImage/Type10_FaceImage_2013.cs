/*
 * Reads a face image block from an XML tree and turns each child element into a typed object held
 * in Elements. The constructor passes the node and record type to ContainerElement, sets how often
 * the block may appear and which ten items it must contain, and then calls Refine. Refine walks
 * the children once and picks a class for each by its fully qualified name. Children with no match
 * are kept as UndefinedElement entries tagged with this block's Info, while elements named
 * SharedConstants.CommentId produce no entry.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ImageQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SubjectExistentialDetails_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DFeaturePoint_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DPoseAngle;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageAcquisitionProfileCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageAcquisitionSource_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageAttribute;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageBoundary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageBoundingSquare_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageContour;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageDescriptionCode_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageDescriptionText_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageEyeColorAttributeCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageFeaturePoint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageFeaturePointTierCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageHairColorAttributeCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageLightingArtifactsCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageOcclusion;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImagePoseOffsetAngleMeasure;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageSubjectPoseCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageSubjectPoseCode_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCaptureDetail_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCategoryCode_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCompressionAlgorithmText_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageDistortion;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageTransformationCode_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PatternedInjuryDetail_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.RulerScalePresenceInformation_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage
{
    // XmlSerializer can only write the runtime types it is told about, and Elements holds them
    // through their base type. A new child type added to Refine usually needs a matching
    // XmlInclude here, or serializing a record that contains it fails.
    [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageColorSpaceCodeBase))]
    [XmlInclude(typeof(RulerScalePresenceInformation_2013.RulerScalePresenceInformation_2013))]
    [XmlInclude(typeof(Type10_ImageCaptureDetail_2013))]
    [XmlInclude(typeof(ImageCommentTextBase))]
    [XmlInclude(typeof(Type10_ImageCompressionAlgorithmText_2013))]
    [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
    [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
    [XmlInclude(typeof(ImageQualityBase))]
    [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
    [XmlInclude(typeof(Type10_ImageCategoryCode_2013))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
    [XmlInclude(typeof(Type10_ImageDistortion))]
    [XmlInclude(typeof(Type10_FaceImage3DPoseAngle))]
    [XmlInclude(typeof(Type10_FaceImageAcquisitionProfileCode))]
    [XmlInclude(typeof(Type10_FaceImageAttribute))]
    [XmlInclude(typeof(Type10_FaceImageDescriptionCode_2013))]
    [XmlInclude(typeof(Type10_FaceImageDescriptionText_2013))]
    [XmlInclude(typeof(Type10_FaceImageEyeColorAttributeCode))]
    [XmlInclude(typeof(Type10_FaceImageFeaturePoint))]
    [XmlInclude(typeof(Type10_FaceImageSubjectPoseCode_2013))]
    [XmlInclude(typeof(Type10_FaceImageBoundary))]
    [XmlInclude(typeof(Type10_FaceImageHairColorAttributeCode))]
    [XmlInclude(typeof(Type10_FaceImagePoseOffsetAngleMeasure))]
    [XmlInclude(typeof(Type10_FaceImageAcquisitionSource_2013))]
    [XmlInclude(typeof(Type10_FaceImageBoundingSquare_2013))]
    [XmlInclude(typeof(Type10_FaceImageLightingArtifactsCode))]
    [XmlInclude(typeof(Type10_FaceImageFeaturePointTierCode))]
    [XmlInclude(typeof(Type10_FaceImageFeaturePointTierNumeric))]
    [XmlInclude(typeof(Type10_FaceImage3DFeaturePoint_2013))]
    [XmlInclude(typeof(Type10_FaceImageContour))]
    [XmlInclude(typeof(Type10_FaceImageOcclusion))]
    [XmlInclude(typeof(Type10_PhysicalFeatureReferenceIdentification))]
    [XmlInclude(typeof(Type10_ImageTransformationCode_2013))]
    [XmlInclude(typeof(SubjectExistentialDetailsBase_2013))]
    [XmlInclude(typeof(PatternedInjuryDetail_2013.PatternedInjuryDetail_2013))]
    public class Type10_FaceImage_2013 : ContainerElement
    {
        // Name and namespace that a parent container compares against to recognise this block.
        public static readonly Xml_Information Info = new Xml_Information("FaceImage", Xml_Namespace.Biom);

        // Parameterless constructor kept for XmlSerializer, which requires one; it sets no
        // cardinality or mandatory list and does not call Refine.
        public Type10_FaceImage_2013()
        {
        }

        // recType is handed to the base and then passed on to every child as RecordType, so all
        // children are checked under the same record type as this block.
        public Type10_FaceImage_2013(XElement root, uint recType) : base(root, recType)
        {
            // The face image block may be absent or appear once in its parent record.
            CardinalityMin = 0;
            // With a minimum of 0 and this maximum of 1, a parent may hold no face image block or
            // one. This file only sets the two values and never counts occurrences itself.
            CardinalityMax = 1;
            // These ten items are required in every face image; ImageCommentText, ImageQuality and
            // the face-specific descriptors handled in Refine are optional and do not appear here.
            // Adding a child type to Refine does not make it required unless it is also listed
            // here.
            MandatoryElements = new List<Xml_Information>
                                    {
                                        BinaryBase64ObjectBase.Info, Type10_ImageCaptureDetail_2013.Info, ImageColorSpaceCodeBase.Info,
                                        Type10_ImageCompressionAlgorithmText_2013.Info, ImageHorizontalLineLengthPixelQuantityBase.Info,
                                        ImageHorizontalPixelDensityValueBase.Info, ImageScaleUnitsCodeBase.Info, Type10_ImageCategoryCode_2013.Info,
                                        ImageVerticalLineLengthPixelQuantityBase.Info, ImageVerticalPixelDensityValueBase.Info
                                    };
            // Refine runs inside the constructor, so Elements is filled only after
            // MandatoryElements and the cardinality limits are set; moving this call above them
            // would sort children before the rules they are checked against exist.
            Refine();
        }

        // Sealed because the constructor calls this virtual method; a further override would run
        // on a derived instance before that instance's own constructor body has executed.
        public sealed override void Refine()
        {
            // Children are matched in document order and each child lands in exactly one branch,
            // so Elements keeps the same order as the XML and repeated children become repeated
            // entries. No duplicate is merged or rejected here. A node with no children leaves
            // Elements empty, and any required item then stays absent from it.
            foreach (var element in RootNode.Elements())
            {
                // Matching uses the fully qualified name, namespace included, so an element with
                // the right local name in another namespace falls through to the undefined branch.
                if (element.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    // The extra numeric arguments here and in the colour space, comment and
                    // quality branches are fixed per element type and passed to their constructors
                    // unchanged.
                    Elements.Add(new BinaryBase64ObjectBase(element, RecordType, 999));
                }
                else if (element.FullyQualifiedName() == Type10_ImageCaptureDetail_2013.Info.FullyQualifiedElementName)
                {
                    // Capture detail is one of the required items, so its Info appears both in
                    // this test and in MandatoryElements. Renaming or replacing the type means
                    // updating both places together.
                    Elements.Add(new Type10_ImageCaptureDetail_2013(element, RecordType));
                }
                else if (element.FullyQualifiedName() == ImageColorSpaceCodeBase.Info.FullyQualifiedElementName)
                {
                    // The colour space code gets 12, comment text gets 38 and quality gets 24.
                    // When a branch is copied to add a new type, the number must be set for that
                    // type rather than carried over.
                    Elements.Add(new ImageColorSpaceCodeBase(element, RecordType, 12));
                }
                else if (element.FullyQualifiedName() == ImageCommentTextBase.Info.FullyQualifiedElementName)
                {
                    // Comment text is optional. A block without it still holds every required
                    // item, and each comment text element present adds its own entry.
                    Elements.Add(new ImageCommentTextBase(element, RecordType, 38));
                }
                else if (element.FullyQualifiedName() == Type10_ImageCompressionAlgorithmText_2013.Info.FullyQualifiedElementName)
                {
                    // Unlike its neighbours, the compression algorithm text is built from the
                    // element alone. This call does not hand it RecordType.
                    Elements.Add(new Type10_ImageCompressionAlgorithmText_2013(element));
                }
                else if (element.FullyQualifiedName() == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    // Horizontal and vertical line lengths are separate branches and separate
                    // required items. A block carrying only one of the pair still lacks the other
                    // from MandatoryElements.
                    Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    // Horizontal density is matched independently of the vertical density below.
                    // Nothing here links the two; each stands in MandatoryElements on its own.
                    Elements.Add(new ImageHorizontalPixelDensityValueBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == ImageQualityBase.Info.FullyQualifiedElementName)
                {
                    // Quality entries are created with the fixed label "SQS" along with the record
                    // type.
                    Elements.Add(new ImageQualityBase(element, RecordType, 24, "SQS"));
                }
                else if (element.FullyQualifiedName() == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
                {
                    // The scale units code is required, and its entry is built from the element
                    // and the record type only, with no extra fixed number.
                    Elements.Add(new ImageScaleUnitsCodeBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_ImageCategoryCode_2013.Info.FullyQualifiedElementName)
                {
                    // The image category code is one of the required ten. Its 2013 type must be
                    // named consistently here, in MandatoryElements and in the XmlInclude list.
                    Elements.Add(new Type10_ImageCategoryCode_2013(element, RecordType));
                }
                else if (element.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
                {
                    // Vertical line length pairs with the horizontal branch above. Both are needed
                    // for all ten required items to be present.
                    Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
                {
                    // This is the last of the ten required items in branch order. Every branch
                    // from here down handles an optional child that MandatoryElements does not
                    // list.
                    Elements.Add(new ImageVerticalPixelDensityValueBase(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_ImageDistortion.Info.FullyQualifiedElementName)
                {
                    // Image distortion is optional, so its absence leaves the block complete.
                    // Several distortion elements each add a separate entry in XML order.
                    Elements.Add(new Type10_ImageDistortion(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImage3DPoseAngle.Info.FullyQualifiedElementName)
                {
                    // The chain of tests stops at the first match. If two child types ever shared
                    // one fully qualified name, only the earlier branch would receive those
                    // elements.
                    Elements.Add(new Type10_FaceImage3DPoseAngle(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageAcquisitionProfileCode.Info.FullyQualifiedElementName)
                {
                    // Acquisition profile code is built with the element and RecordType, like
                    // every branch from image distortion down.
                    Elements.Add(new Type10_FaceImageAcquisitionProfileCode(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageAttribute.Info.FullyQualifiedElementName)
                {
                    // Face attribute entries are kept one per element. Repeated attribute elements
                    // are not combined, so a block can hold several side by side.
                    Elements.Add(new Type10_FaceImageAttribute(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageDescriptionCode_2013.Info.FullyQualifiedElementName)
                {
                    // Description code and the description text below are matched separately. A
                    // block may carry either, both or neither without touching the required items.
                    Elements.Add(new Type10_FaceImageDescriptionCode_2013(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageDescriptionText_2013.Info.FullyQualifiedElementName)
                {
                    // Description text uses its 2013 type and is appended in document order along
                    // with the other children.
                    Elements.Add(new Type10_FaceImageDescriptionText_2013(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageEyeColorAttributeCode.Info.FullyQualifiedElementName)
                {
                    // Nothing here checks how many eye colour elements occur, so each duplicate
                    // becomes its own entry.
                    Elements.Add(new Type10_FaceImageEyeColorAttributeCode(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageFeaturePoint.Info.FullyQualifiedElementName)
                {
                    // Two-dimensional feature points and the 3D feature points further down use
                    // different types and names, so each kind is routed to its own branch.
                    Elements.Add(new Type10_FaceImageFeaturePoint(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageHairColorAttributeCode.Info.FullyQualifiedElementName)
                {
                    // Hair colour follows the eye colour branch: it is optional, built with the
                    // record type, and unlimited in count as far as this loop is concerned.
                    Elements.Add(new Type10_FaceImageHairColorAttributeCode(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImagePoseOffsetAngleMeasure.Info.FullyQualifiedElementName)
                {
                    // Pose offset angle measure is separate from the 3D pose angle branch above. A
                    // block can hold both, each as its own entry.
                    Elements.Add(new Type10_FaceImagePoseOffsetAngleMeasure(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageSubjectPoseCode_2013.Info.FullyQualifiedElementName)
                {
                    // Only the 2013 subject pose code type is constructed in this loop. An element
                    // whose name does not match its Info falls through to the undefined branch.
                    Elements.Add(new Type10_FaceImageSubjectPoseCode_2013(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageAcquisitionSource_2013.Info.FullyQualifiedElementName)
                {
                    // Acquisition source uses the 2013 type and is optional. It is built with the
                    // record type like the branches around it.
                    Elements.Add(new Type10_FaceImageAcquisitionSource_2013(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageBoundingSquare_2013.Info.FullyQualifiedElementName)
                {
                    // Bounding square and the boundary below are different types with their own
                    // names. An element is taken by whichever Info it matches, never by both.
                    Elements.Add(new Type10_FaceImageBoundingSquare_2013(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageBoundary.Info.FullyQualifiedElementName)
                {
                    // Face boundary entries keep their document position relative to the bounding
                    // square and other children, because the loop appends as it reads.
                    Elements.Add(new Type10_FaceImageBoundary(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageLightingArtifactsCode.Info.FullyQualifiedElementName)
                {
                    // Lighting artifacts code is an optional descriptor, added once for each
                    // matching element.
                    Elements.Add(new Type10_FaceImageLightingArtifactsCode(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageFeaturePointTierCode.Info.FullyQualifiedElementName)
                {
                    // Feature point tier code and tier numeric are separate branches. The code
                    // does not require one when the other is present.
                    Elements.Add(new Type10_FaceImageFeaturePointTierCode(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageFeaturePointTierNumeric.Info.FullyQualifiedElementName)
                {
                    // Tier numeric has no namespace of its own in the using list. It resolves
                    // through the imported namespaces or this file's namespace, so moving the type
                    // changes whether this reference compiles.
                    Elements.Add(new Type10_FaceImageFeaturePointTierNumeric(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImage3DFeaturePoint_2013.Info.FullyQualifiedElementName)
                {
                    // 3D feature points use the 2013 type. Each 3D point element gives one entry,
                    // separate from the 2D points above.
                    Elements.Add(new Type10_FaceImage3DFeaturePoint_2013(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageContour.Info.FullyQualifiedElementName)
                {
                    // Contour elements are optional and each adds one entry. The contour content
                    // itself is handed to the contour type and not read by this loop.
                    Elements.Add(new Type10_FaceImageContour(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_FaceImageOcclusion.Info.FullyQualifiedElementName)
                {
                    // Occlusion is optional and is built from the occlusion namespace's type with
                    // the record type.
                    Elements.Add(new Type10_FaceImageOcclusion(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_PhysicalFeatureReferenceIdentification.Info.FullyQualifiedElementName)
                {
                    // Physical feature reference identification is matched by its own Info and
                    // added as one entry per element.
                    Elements.Add(new Type10_PhysicalFeatureReferenceIdentification(element, RecordType));
                }
                else if (element.FullyQualifiedName() == Type10_ImageTransformationCode_2013.Info.FullyQualifiedElementName)
                {
                    // Image transformation code uses the 2013 type. Several transformation
                    // elements each produce their own entry in order.
                    Elements.Add(new Type10_ImageTransformationCode_2013(element, RecordType));
                }
                else if (element.FullyQualifiedName() == SubjectExistentialDetailsBase_2013.Info.FullyQualifiedElementName)
                {
                    // Subject existential details come from the common groups namespace rather
                    // than Type10, but are still built with this block's RecordType.
                    Elements.Add(new SubjectExistentialDetailsBase_2013(element, RecordType));
                }
                else if (element.FullyQualifiedName() == PatternedInjuryDetail_2013.PatternedInjuryDetail_2013.Info.FullyQualifiedElementName)
                {
                    // Two-level names are used because the namespace and the class share the name
                    // PatternedInjuryDetail_2013; the same applies to
                    // RulerScalePresenceInformation_2013 below.
                    Elements.Add(new PatternedInjuryDetail_2013.PatternedInjuryDetail_2013(element, RecordType));
                }
                else if (element.FullyQualifiedName() == RulerScalePresenceInformation_2013.RulerScalePresenceInformation_2013.Info.FullyQualifiedElementName)
                {
                    // This is the last named branch. A new child type must be tested above the
                    // CommentId check that follows, because that check takes every element not
                    // matched so far; a branch placed after it would only ever see comment
                    // elements.
                    Elements.Add(new RulerScalePresenceInformation_2013.RulerScalePresenceInformation_2013(element, RecordType));
                }
                else if (element.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Unmatched elements are stored with this block's Info rather than their own,
                    // and they keep their XML position in Elements. Elements named
                    // SharedConstants.CommentId skip every branch and produce no entry.
                    Elements.Add(new UndefinedElement(element, Info, RecordType));
                }
            }
        }
    }
}
