/*
 * Checks one XML record of type 10, which holds either a face image or a physical-feature image,
 * against conditional and value rules. Refine walks the child XML nodes in order and wraps each
 * recognised one in its typed element class, adding it to Elements. Unrecognised non-comment nodes
 * become undefined or user-defined elements, depending on where they appear. Test then runs a
 * fixed series of checks over those elements. Record-wide results go into this record's Results
 * list, while per-value results go into the Results list of the element they concern, so Refine
 * has to run before Test finds anything.
 */
using eIDCTypes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers.IdcHelper.eIDCTypes;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ImageQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageHashValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using FieldTypeElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.FieldTypeElement;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10
{
    /// <summary>
    /// Each XmlInclude names a concrete element type so that XmlSerializer can handle instances of
    /// it where a member is declared with a base type. A new element class that Refine creates, or
    /// a ValueDescriptions subtype like the one used for 10.028, needs a matching entry here.
    /// </summary>
    [XmlInclude(typeof(Type10_ImageHashValue))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(Info_10_028_SHC_2011))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(Type10_FaceImage))]
    [XmlInclude(typeof(Type10_PhysicalFeatureImage))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type10PackageFacialAndSMTImageRecord : RecordElement
    {
        #region Static Fields and Constants
        /// <summary>
        /// Record type number, passed to the base constructor and to every element Refine creates,
        /// so that each child knows which record type it belongs to.
        /// </summary>
        public static readonly uint RecType = 10;

        /// <summary>
        /// Element name and namespace of this record. Refine also hands it to each UndefinedElement
        /// it creates, so that element refers back to this record.
        /// </summary>
        public static Xml_Information Info = new Xml_Information(
            "PackageFacialAndSMTImageRecord",
            Xml_Namespace.Melmelin);

        #endregion

        #region Constructors
        /// <summary>
        /// Builds the record from its XML root. Child elements are only created later by Refine,
        /// not here.
        /// </summary>
        public Type10PackageFacialAndSMTImageRecord(
            XElement root)
            : base(root, RecType)
        {
            // Sets RecordType again after the base constructor, which has already received
            // RecType.
            RecordType = RecType;
            // These two element kinds are the record's mandatory elements. Refine also uses the
            // same two kinds to decide where undefined elements may sit.
            MandatoryElements = new List<Xml_Information>()
                                    {
                                        RecordCategoryCodeBase.Info,
                                        ImageReferenceIdentificationBase.Info
                                    };
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer, which needs one to create the type. It
        /// leaves RecordType and MandatoryElements unset.
        /// </summary>
        public Type10PackageFacialAndSMTImageRecord()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds four if-then results for the acquisition profile code (SAP). Each result makes a
        /// SAP condition the premise and the presence of one or more other face-image fields the
        /// consequence.
        /// </summary>
        public virtual void AddConditional_10_013_SapValues()
        {
            var sapFieldInfo = FaceImage.FaceImageAcquisitionProfileCode.Type10_FaceImageAcquisitionProfileCode.Info;
            var sourceRanfInfo = FaceImage.FaceImageAcquisitionSource.Type10_FaceImageAcquisitionSource_2011.Info;
            var descCodeInfo = FaceImage.FaceImageDescriptionCode_2011.Type10_FaceImageDescriptionCode_2011.Info;
            var descTextInfo = FaceImage.FaceImageDescriptionText_2011.Type10_FaceImageDescriptionText_2011.Info;
            var eyeColorInfo = FaceImage.FaceImageEyeColorAttributeCode.Type10_FaceImageEyeColorAttributeCode.Info;
            var hairColorInfo = FaceImage.FaceImageHairColorAttributeCode.Type10_FaceImageHairColorAttributeCode.Info;
            // Only the first SAP value takes part. The extra true argument widens the lookup
            // compared with the lookups below, which use the default.
            var sapFieldValue = GetElementsByNameAndType<ValueElement>(sapFieldInfo, true).FirstOrDefault();
            var sourceRanfFields = GetElementsByName(sourceRanfInfo);
            var descCodeFields = GetElementsByName(descCodeInfo);
            var descTextFields = GetElementsByName(descTextInfo);
            var eyeColorFields = GetElementsByName(eyeColorInfo);
            var hairColorFields = GetElementsByName(hairColorInfo);
            // The allowed profile codes are boxed as ValueType so the list can be passed to
            // CondElementValueMemberOf.
            var sapAllowedValues = new List<ValueType>() { 40, 50, 51 };
            var pasTestName = TestNameFormat("10.013-CondCode Dependent-PAS");
            var sxsTestName = TestNameFormat("10.013-CondCode Dependent-SXS");
            var secTestName = TestNameFormat("10.013-CondCode Dependent-SEC");
            var shcTestName = TestNameFormat("10.013-CondCode Dependent-SHC");
            // One condition object compares the SAP value with 40u, using the arguments 1 and
            // true. It serves as the premise of three of the four tests below.
            var sapCondition40 = new CondElementValueCompare(sapFieldInfo, sapFieldValue, 1, 40u, true);
            var sapInCondition2050 = new CondElementValueMemberOf(sapFieldInfo,
                                                                  sapFieldValue,
                                                                  sapAllowedValues);
            var sxsCondition = new CondElementPresent(sourceRanfInfo,
                                                      sourceRanfFields,
                                                      false);
            var secCondition = new CondElementPresent(descCodeInfo,
                                                      descCodeFields,
                                                      false);
            var descTextPresent = new CondElementPresent(descTextInfo,
                                                         descTextFields,
                                                         false);
            // Groups the description-code and description-text presence checks into one condition
            // for the second test. The three false flags are passed to ConditionGroup as given.
            var secGroup = new ConditionGroup(new List<IConditional>() { secCondition, descTextPresent },
                                              false,
                                              false,
                                              false);
            var shcCond = new CondElementPresent(eyeColorInfo,
                                                 eyeColorFields,
                                                 false);
            var shcAbsentCond = new CondElementPresent(hairColorInfo,
                                                       hairColorFields,
                                                       false);
            // The test named PAS makes the acquisition source presence check the consequence of
            // the 40 comparison.
            Results.Add(ConditionalTests.TestIfThen(pasTestName,
                                                    sapCondition40,
                                                    sxsCondition));
            // The test named SXS uses SAP membership in {40, 50, 51} as the premise and the
            // description group as the consequence.
            Results.Add(ConditionalTests.TestIfThen(sxsTestName,
                                                    sapInCondition2050,
                                                    secGroup));
            // The tests named SEC and SHC both reuse the 40 comparison. SEC is followed by
            // eye-colour presence, and SHC by hair-colour presence.
            Results.Add(ConditionalTests.TestIfThen(secTestName,
                                                    sapCondition40,
                                                    shcCond));
            Results.Add(ConditionalTests.TestIfThen(shcTestName,
                                                    sapCondition40,
                                                    shcAbsentCond));
        }

        /// <summary>
        /// Wraps TestConditional_10_013_IMT with its fixed test name and stores the result. Being
        /// virtual, it lets a derived record replace this check.
        /// </summary>
        public virtual void AddTestConditional_10_013_IMT()
        {
            Results.Add(TestConditional_10_013_IMT("10.013-CondCode Dependent-IMT"));
        }

        /// <summary>
        /// Turns each direct child node of RootNode into a typed element, choosing the class by
        /// fully qualified name and adding the elements in document order. Nodes whose name equals
        /// SharedConstants.CommentId match no branch and are dropped. Every other unmatched node
        /// becomes either an UndefinedElement or a UserDefinedElement, depending on position.
        /// </summary>
        public override void Refine()
        {
            // The first flag records that a RecordCategoryCode has been seen at any point so far.
            // The second copies that flag at the moment an ImageReferenceIdentification is seen,
            // so it is true only if the category code came first. currentNode counts the nodes
            // that keep their position.
            var faceFoundInFirstNode = false;
            var predicate = false;
            var currentNode = 0;
            // The order of the branches matters only for speed, since each fully qualified name
            // matches at most one branch.
            foreach (var childNode in RootNode.Elements())
            {
                // Every node is counted here. Unmatched non-comment nodes remove their own count
                // again below, while comment nodes keep theirs.
                currentNode++;
                if (childNode.FullyQualifiedName() ==
                    RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(childNode, RecordType));
                    // Set true regardless of the node's position, despite the variable's name.
                    faceFoundInFirstNode = true;
                }
                else if (childNode.FullyQualifiedName() ==
                         ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(childNode, RecordType));
                    // Example: category code, then image reference. At this point the predicate
                    // becomes true. If the image reference came first, the predicate stays false
                    // even when a category code follows.
                    predicate = faceFoundInFirstNode;
                }
                else if (childNode.FullyQualifiedName() ==
                         ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() ==
                         AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() ==
                         ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    // Matched by the shared ImageHashValueBase name, but the record-specific
                    // Type10_ImageHashValue class is the one created.
                    Elements.Add(new Type10_ImageHashValue(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() ==
                         SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() ==
                         Type10_FaceImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImage(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() ==
                         Type10_PhysicalFeatureImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PhysicalFeatureImage(childNode, RecordType));
                }
                else if (childNode.FullyQualifiedName() !=
                         SharedConstants.CommentId)
                {
                    // Undoes this node's count, so unmatched nodes never advance the position seen
                    // by later nodes.
                    currentNode--;
                    // Example: category code (count 1), image reference (count 2), then an unknown
                    // node. The count rises to 3 and drops back to 2, so that node becomes an
                    // UndefinedElement, and so does any further unknown node directly after it. A
                    // recognised or comment node in between raises the count to 3, so later
                    // unknown nodes fall to UserDefinedElement.
                    if (faceFoundInFirstNode && predicate && currentNode == 2)
                    {
                        Elements.Add(new UndefinedElement(childNode, Info, RecordType));
                    }
                    else
                    {
                        // This branch also catches every unknown node when the category code and
                        // image reference were missing or out of order.
                        Elements.Add(new UserDefinedElement(childNode, RecordType));
                    }
                }
            }
        }

        /// <summary>
        /// Runs the base checks first and then the type-10 checks in a fixed order. Some checks add
        /// results to this record, and the others add results to individual child elements. Every
        /// lookup searches the typed elements that Refine created, so calling Test on an unrefined
        /// record yields results computed over no elements.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // Record-level structure checks: mandatory elements (see the constructor),
            // cardinality, and exactly one of face or physical-feature image.
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());
            Results.Add(TestFaceOrPhysicalImage());
            // Ties each image container to the value of ImageCategoryCode, in both directions.
            AddTestImageContainerDependent();
            AddTestConditional_10_013_IMT();
            // A single SMT dependency for the RALSAVIA code. The list overload below adds one
            // combined SMT dependency for the four description-detail fields.
            AddConditionalSmt(PhysicalFeatureImage.PhysicalFeatureRALSAVIACode_2011.Type10_PhysicalFeatureRALSAVIACode_2011.Info);
            // This name is already formatted here because the list overload of AddConditionalSmt
            // uses testName exactly as given.
            AddConditionalSmt(TestNameFormat("10.042-SMD-CondCode Dependent-IMT"),
                              new List<Xml_Information>()
                                  {
                                      PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureCategoryCode.Type10_PhysicalFeatureCategoryCode.Info,
                                      PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureClassCode.Type10_PhysicalFeatureClassCode.Info,
                                      PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureDescriptionText.Type10_PhysicalFeatureDescriptionText.
                                          Info,
                                      PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureSubClassCode.Type10_PhysicalFeatureSubClassCode.Info
                                  });
            // Cross-field conditional rules, each adding if-then style results to this record's
            // Results.
            AddConditionalValueCga_10_011();
            AddConditional_10_013_SapValues();
            AddConditional_10_014_15();
            AddConditionals_10_020();
            AddConditional_10_031_033();
            AddConditional_10_031_029();
            AddConditional_10_043_10_042();
            AddConditional_10_043_10_042_Occur();
            // The next two checks are shared record tests that receive this record as their
            // argument.
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
            // Adds face-only dependencies for many fields. After that come value-range checks,
            // most of which attach results to individual value elements.
            FaceConditionals();
            AddHpoVpoConstrainedValues();
            AddValueTest_10_025();
            AddValueTests_10_014();
            AddValueDependentTest_10_028();
            AddValueTests_10_029_032();
            // Image data checks for this record come last, each delegated to ImageFeatureTests.
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            ImageFeatureTests.TestImageFormatValid(this);
            AddImageMetaDataTests();
        }

        /// <summary>
        /// Builds two nested conditionals that share the same SAP presence check and the same SAP
        /// membership constraint. The outer premise is the bounding square for 10.014 and the
        /// boundary for 10.015.
        /// </summary>
        public void AddConditional_10_014_15()
        {
            var sapFieldInfo = FaceImage.FaceImageAcquisitionProfileCode.Type10_FaceImageAcquisitionProfileCode.Info;
            var bSqFieldInfo = FaceImage.FaceImageBoundingSquare.Type10_FaceImageBoundingSquare.Info;
            var bdFieldInfo = FaceImage.FaceImageBoundary.Type10_FaceImageBoundary.Info;
            // All matching bounding-square and boundary fields are collected. Their presence
            // counts, not their values.
            var bSqFields = GetElementsByNameAndType<FieldTypeElement>(bSqFieldInfo);
            var bdFields = GetElementsByNameAndType<FieldTypeElement>(bdFieldInfo);
            var sapFields = GetElementsByNameAndType<ValueElement>(sapFieldInfo);
            var sapFieldValue = sapFields.FirstOrDefault();
            // The presence checks use the two-argument constructor, unlike the presence checks in
            // AddConditional_10_013_SapValues, which pass false.
            var bSqPresent = new CondElementPresent(bSqFieldInfo, bSqFields);
            var bdPresent = new CondElementPresent(bdFieldInfo, bdFields);
            var sapFieldPresent = new CondElementPresent(sapFieldInfo, sapFields);
            // Permitted profile codes for both tests. The constraint is built from the first SAP
            // value only, with the extra true argument.
            var sapAllowed = new List<ValueType>() { 30u, 32u, 40u, 42u, 50u, 51u, 52u };
            var sapConstraint = new CondElementValueMemberOf(sapFieldInfo,
                                                             sapFieldValue,
                                                             sapAllowed, true);
            var sxsTestName = TestNameFormat("10.014-CondCode Dependent-SAP");
            var secTestName = TestNameFormat("10.015-CondCode Dependent-SAP");
            // TestIfAThenIfBThenC receives the bounding-square presence as A, the SAP presence as
            // B, and the SAP membership as C.
            Results.Add(
                ConditionalTests.TestIfAThenIfBThenC(sxsTestName,
                                                     bSqPresent,
                                                     sapFieldPresent,
                                                     sapConstraint));
            Results.Add(
                ConditionalTests.TestIfAThenIfBThenC(secTestName,
                                                     bdPresent,
                                                     sapFieldPresent,
                                                     sapConstraint));
        }

        /// <summary>
        /// Face feature points must follow from a feature point tier. The tier code and the tier
        /// numeric presence checks are grouped as the premise, and the presence of feature points
        /// is the consequence. This test name is formatted with SharedConstants.Niem.
        /// </summary>
        public void AddConditional_10_031_029()
        {
            var testNameFormat = TestNameFormat("10.031-10.029-CondCode Dependent",
                                                SharedConstants.Niem);
            var tierCodeFieldInfo = FaceImage.FaceImageFeaturePointTierCode.Type10_FaceImageFeaturePointTierCode.Info;
            var tierNumFieldInfo = FaceImage.FaceImageFeaturePointTierCode.Type10_FaceImageFeaturePointTierNumeric.Info;
            var fpFieldInfo = FaceImage.FaceImageFeaturePoint.Type10_FaceImageFeaturePoint.Info;
            var tierCodeFields = GetElementsByNameAndType<ValueElement>(tierCodeFieldInfo);
            var tierNumFields = GetElementsByNameAndType<ValueElement>(tierNumFieldInfo);
            var fpFields = GetElementsByNameAndType<FieldTypeElement>(fpFieldInfo);
            var tierCodePresent = new CondElementPresent(tierCodeFieldInfo, tierCodeFields, false);
            var tierNumPresent = new CondElementPresent(tierNumFieldInfo, tierNumFields, false);
            // The group is passed three false flags, the same form the SAP test uses for its
            // description group.
            var tierPresent = new ConditionGroup(new List<IConditional>() { tierCodePresent, tierNumPresent },
                                                 false, false, false);
            var fpPresent = new CondElementPresent(fpFieldInfo, fpFields, false);
            // Only presence is checked. The tier value itself is not examined here.
            Results.Add(ConditionalTests.TestIfThen(testNameFormat, tierPresent, fpPresent));
        }

        /// <summary>
        /// Adds one if-then result: a comparison on the first feature point tier code is the
        /// premise, and the presence of face contours is the consequence.
        /// </summary>
        public void AddConditional_10_031_033()
        {
            var testNameFormat = TestNameFormat("10.031-10.033-CondCode Dependent");
            var tierCodeFieldInfo = FaceImage.FaceImageFeaturePointTierCode.Type10_FaceImageFeaturePointTierCode.Info;
            var contourFieldInfo = FaceImage.FaceImageContour.Type10_FaceImageContour.Info;
            var tierCodeFields = GetElementsByNameAndType<ValueElement>(tierCodeFieldInfo);
            var tierCodeFieldValue = tierCodeFields.FirstOrDefault();
            var contourFields = GetElementsByNameAndType<FieldTypeElement>(contourFieldInfo);
            // Compares the tier code with 5u, using the arguments 0 and true. With no tier code
            // the value is null and is passed on as null.
            var tierCondition = new CondElementValueCompare(tierCodeFieldInfo,
                                                            tierCodeFieldValue,
                                                            0, 5u, true);
            var contourPresent = new CondElementPresent(contourFieldInfo, contourFields);
            Results.Add(ConditionalTests.TestIfThen(testNameFormat, tierCondition, contourPresent));
        }

        /// <summary>
        /// Adds one if-then result: if any physical-feature colour detail is present, a
        /// physical-feature category code must be present too. Both are searched across the whole
        /// record, not within a single description detail.
        /// </summary>
        public void AddConditional_10_043_10_042()
        {
            var testNameFormat = TestNameFormat("10.043-10.042-CondCode Dependent",
                                                SharedConstants.Niem);
            var colorInfo = PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail.
                Type10_PhysicalFeatureColorDetail_2011.Info;
            var codeInfo = PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureCategoryCode.
                Type10_PhysicalFeatureCategoryCode.Info;
            var colorFields = GetElementsByNameAndType<FieldTypeElement>(colorInfo);
            var codeFields = GetElementsByNameAndType<ValueElement>(codeInfo);
            var colorPresent = new CondElementPresent(colorInfo, colorFields);
            var codePresent = new CondElementPresent(codeInfo, codeFields);
            // Presence only, so a record with one category code satisfies this for any number of
            // colour details. AddConditional_10_043_10_042_Occur compares the counts.
            Results.Add(ConditionalTests.TestIfThen(testNameFormat, colorPresent, codePresent));
        }

        /// <summary>
        /// Compares, within each physical-feature description detail, the number of colour detail
        /// fields with the number of category code values. Each detail gets its own result.
        /// </summary>
        public void AddConditional_10_043_10_042_Occur()
        {
            var testNameFormat = TestNameFormat("10.043-10.042-Occurrence Count Matches",
                                                SharedConstants.Niem);

            var descDetailInfo = PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.Type10_PhysicalFeatureDescriptionDetail.Info;
            var colorInfo = PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail.
                Type10_PhysicalFeatureColorDetail_2011.Info;
            var codeInfo = PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureCategoryCode.
                Type10_PhysicalFeatureCategoryCode.Info;
            var descriptionDetails = GetElementsByNameAndType<ContainerElement>(descDetailInfo);
            // The search is limited to each container's own descendants, so colours and codes from
            // different details are never counted together.
            foreach (var descDetail in descriptionDetails.ToList())
            {
                var colorFields = descDetail.GetElementsByNameAndType<FieldTypeElement>(colorInfo);
                var codeFields = descDetail.GetElementsByNameAndType<ValueElement>(codeInfo);
                // Example: a detail with two colour fields and two category codes hands the lists
                // of two and two to the count comparison, using the arguments 0 and true.
                var occurTest = new CondElementsCountCompare(colorInfo,
                                                             codeInfo,
                                                             colorFields,
                                                             codeFields,
                                                             0, true);
                // The result is stored on the description detail, not on the record.
                descDetail.Results.Add(ConditionalTests.TestConditional(testNameFormat, occurTest));
            }
        }

        /// <summary>
        /// Ties the 3D pose angle and the pose offset angle to the value of the subject pose code.
        /// Each is one if-A-then-B-else-if-C-then-D test built on the first pose code value.
        /// </summary>
        public void AddConditionals_10_020()
        {
            var poseAngleCodeInfo = FaceImage.FaceImageSubjectPoseCode.Type10_FaceImageSubjectPoseCode.
                Info;
            var poseAngleInfo = FaceImage.FaceImage3DPoseAngle.Type10_FaceImage3DPoseAngle.Info;

            var poseAngleOffsetInfo = FaceImage.FaceImagePoseOffsetAngleMeasure.Type10_FaceImagePoseOffsetAngleMeasure.Info;

            var poseAngleFields = GetElementsByNameAndType<FieldTypeElement>(poseAngleInfo);
            var poseAngleOffsetFields = GetElementsByNameAndType<ValueElement>(poseAngleOffsetInfo);
            var poseAngleCodeValue = GetElementsByNameAndType<ValueElement>(poseAngleCodeInfo).FirstOrDefault();
            var spaTestName = TestNameFormat("10.020-CondCode Dependent-SPA");
            var poaTestName = TestNameFormat("10.020-CondCode Dependent-POA");
            // Two code sets: the 3D pose angle branch lists F, L and R, and the offset angle
            // branch adds D.
            var allowedAcqPoses = new List<string>() { "F", "L", "R" };
            var allowedPoaPoses = new List<string>() { "F", "L", "R", "D" };
            // A and C are string comparisons or memberships on the pose code. B and D are presence
            // checks whose third argument differs, so each branch checks presence under a
            // different mode.
            var condition1 = new CondElementValueCompareString(poseAngleCodeInfo,
                                                              poseAngleCodeValue,
                                                              "D");
            var condition1b = new CondElementPresent(poseAngleInfo, poseAngleFields);
            var condition2 = new CondElementValueMemberOf(poseAngleCodeInfo,
                                                              poseAngleCodeValue,
                                                              allowedAcqPoses);
            var condition2b = new CondElementPresent(poseAngleInfo, poseAngleFields, true);
            var condition3 = new CondElementValueCompareString(poseAngleCodeInfo,
                                                              poseAngleCodeValue,
                                                              "A");
            var condition3b = new CondElementPresent(poseAngleOffsetInfo, poseAngleOffsetFields, false);
            var condition4 = new CondElementValueMemberOf(poseAngleCodeInfo,
                                                          poseAngleCodeValue,
                                                          allowedPoaPoses,
                                                          false);
            var condition4b = new CondElementPresent(poseAngleOffsetInfo, poseAngleOffsetFields, true);
            // SPA: pose code "D" is followed by the 3D pose angle check, else pose code in {F, L,
            // R} is followed by the 3D pose angle check with the true argument.
            Results.Add(
                ConditionalTests.TestIfAThenBElseIfCThenD(spaTestName,
                                                          condition1,
                                                          condition1b,
                                                          condition2,
                                                          condition2b));
            // POA: pose code "A" is followed by the offset angle check with false, else pose code
            // in {F, L, R, D} is followed by it with true.
            Results.Add(
                ConditionalTests.TestIfAThenBElseIfCThenD(poaTestName,
                                                          condition3,
                                                          condition3b,
                                                          condition4,
                                                          condition4b));
        }

        /// <summary>
        /// Picks the image category type in order of priority: ImageCategoryCode is read if
        /// present, then the presence of a face image, then the physical-feature category code.
        /// Face is the fallback.
        /// </summary>
        public eIDCTypes GetIdcType()
        {
            var imageCategoryCodeValueElement =
                GetElementsByNameAndType<ValueElement>(
                    ImageCategoryCode.Type10_ImageCategoryCode.Info).FirstOrDefault();
            var idcComparer = new IdcComparer();
            // When ImageCategoryCode exists, IdcComparer parses its text and that result is
            // returned, even if a face or physical-feature image disagrees.
            if (imageCategoryCodeValueElement != null)
            {
                return
                    idcComparer.IdcTypeFromString(
                        imageCategoryCodeValueElement.GetValueString(imageCategoryCodeValueElement.AllowWhiteSpace));
            }
            // Without a category code, the presence of a face image alone gives Face.
            var faceImage = GetElementsByNameAndType<ValueElement>(Type10_FaceImage.Info, false).FirstOrDefault();
            if (faceImage != null)
                return eIDCTypes.Face;
            // Only the first physical-feature image and its first category code are examined.
            var pfImage = GetElementsByNameAndType<ValueElement>(Type10_PhysicalFeatureImage.Info, false).FirstOrDefault();
            if (pfImage != null)
            {
                var categoryCodeValue =
                    pfImage.GetElementsByNameAndType<ValueElement>(
                        PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureCategoryCode.Type10_PhysicalFeatureCategoryCode.Info).FirstOrDefault();
                if (categoryCodeValue != null)
                {
                    // Comparison is case-insensitive through ToUpper. Example: "tattoo" becomes
                    // "TATTOO" and gives Tattoo, "PIERCING" gives Scar, and "MARK" gives Mark. Any
                    // other value leaves the switch and falls through to Face.
                    switch (categoryCodeValue.GetValueString(categoryCodeValue.AllowWhiteSpace).ToUpper())
                    {
                        case "SCAR":
                        case "PIERCING":
                            return eIDCTypes.Scar;
                        case "TATTOO":
                        case "CHEMICAL":
                        case "BRANDED":
                        case "CUT":
                            return eIDCTypes.Tattoo;
                        case "MARK":
                            return eIDCTypes.Mark;
                    }
                }
            }
            // Also reached when there is no category code and no image element, or when the
            // physical-feature code is unknown.
            return eIDCTypes.Face;
        }

        /// <summary>
        /// Returns, without storing it, an if-and-only-if result between the presence of any SAP
        /// field and a comparison of the first ImageCategoryCode with "FACE" in the default form,
        /// without the true argument. AddTestConditional_10_013_IMT stores it.
        /// </summary>
        public Result TestConditional_10_013_IMT(string testName)
        {
            var testNameFormat = TestNameFormat(testName);
            var sapFieldInfo = FaceImage.FaceImageAcquisitionProfileCode.Type10_FaceImageAcquisitionProfileCode.Info;
            var sapFields = GetElementsByNameAndType<ValueElement>(sapFieldInfo);
            var imageCategoryCodeInfo = ImageCategoryCode.Type10_ImageCategoryCode.Info;
            var imageCategoryCodeValue =
                GetElementsByNameAndType<ValueElement>(imageCategoryCodeInfo).FirstOrDefault();
            var sapPresent = new CondElementPresent(sapFieldInfo, sapFields);
            var notFacePresent = new CondElementValueCompareString(imageCategoryCodeInfo,
                                                                  imageCategoryCodeValue,
                                                                  "FACE");
            // The name is formatted here from the caller's text before it is passed on.
            var predResult = ConditionalTests.TestIfAndOnlyIf(testNameFormat, sapPresent, notFacePresent);
            return predResult;
        }

        #endregion

        #region Private Helpers
        /// <summary>
        /// Adds an if-then rule for one field kind: if the field is present, ImageCategoryCode must
        /// match the comparison with "FACE". When negative is true, the comparison receives the
        /// extra true argument. FaceConditionals calls this for each face-related field.
        /// </summary>
        protected virtual void AddConditionalFace(Xml_Information eleInfo, bool negative = false)
        {
            var fields = GetElementsByNameAndType<FieldTypeElement>(eleInfo);
            var imageCategoryCodeInfo = ImageCategoryCode.Type10_ImageCategoryCode.Info;
            var imageCategoryCodeValue =
                GetElementsByNameAndType<ValueElement>(imageCategoryCodeInfo).FirstOrDefault();
            // The comparison uses only the first ImageCategoryCode. It is built before the early
            // return below, so it exists even when no result is added.
            var condValue = negative ?
                new CondElementValueCompareString(imageCategoryCodeInfo, imageCategoryCodeValue, "FACE", true) :
                new CondElementValueCompareString(imageCategoryCodeInfo, imageCategoryCodeValue, "FACE");
            // Records without the field get no result at all for it, rather than a passing one.
            if (fields == null
                || fields.Count == 0)
            {
                return;
            }
            var condPresent = new CondElementPresent(eleInfo, fields);
            // The test name comes from the first matching field, so every occurrence of that field
            // shares one result name.
            var testNameFormat = TestNameFormat(fields[0].TestNameFormat("CondCode Dependent-IMT"));
            var result = ConditionalTests.TestIfThen(testNameFormat, condPresent, condValue);
            Results.Add(result);
        }

        /// <summary>
        /// Adds one result for 10.011 on the compression algorithm text (CGA). For a non-FACE
        /// category, the first CGA value must be in the listed set. For FACE, an opaque condition
        /// carrying an explanatory message is used, because SAP levels are not evaluated.
        /// </summary>
        protected virtual void AddConditionalValueCga_10_011()
        {
            var cgaInfo = ImageCompressionAlgorithmTextBase.Info;
            var categoryCodeInfo = ImageCategoryCode.Type10_ImageCategoryCode.Info;
            var cgaFieldValue = GetElementsByNameAndType<ValueElement>(cgaInfo).FirstOrDefault();
            var categoryCodeValue =
                GetElementsByNameAndType<ValueElement>(categoryCodeInfo).FirstOrDefault();
            // Allowed compression names for the non-FACE branch, compared as strings.
            var allowedCgaValues = new List<string>()
                                       {"NONE", "JPEGB", "JPEGL", "JP2", "JP2L", "PNG"};
            // The comparison with the extra true argument serves as the non-FACE premise, and the
            // plain comparison as the FACE premise of the else branch.
            var categoryCodeNotFace = new CondElementValueCompareString(categoryCodeInfo,
                                                                       categoryCodeValue,
                                                                       "FACE", true);
            var cgaMember = new CondElementValueMemberOf(cgaInfo, cgaFieldValue, allowedCgaValues);
            var categoryCodeFace = new CondElementValueCompareString(categoryCodeInfo,
                                                                    categoryCodeValue,
                                                                    "FACE");
            const string elseImage =
                "CGA values for FACE types depend on SAP levels, which are not tested in this version of the CTS. Refer to Section E.6.1 of PELSALIO SP 500-295 for more information";
            // CondOpaque carries only the message and an empty second string. This branch
            // therefore reports text instead of checking a CGA value.
            var opaqueCond = new CondOpaque(elseImage, string.Empty);
            // The test name is passed as a plain literal rather than through TestNameFormat,
            // unlike most tests in this record.
            Results.Add(ConditionalTests.TestIfAThenBElseIfCThenD("10.011-CGA-ValueDependent",
                                                                  categoryCodeNotFace, cgaMember,
                                                                  categoryCodeFace, opaqueCond));
        }

        /// <summary>
        /// Delegates the HPO and VPO value checks to RecordTests with this record and 0.
        /// </summary>
        protected virtual void AddHpoVpoConstrainedValues()
        {
            RecordTests.AddValuesHpoVpo(this, 0);
        }

        /// <summary>
        /// Compares six image attributes (HLL, VLL, SLC, THPS, TVPS and CGA) with what
        /// ImageFeatureTests reads from the image, passing false. All six share one test name.
        /// </summary>
        protected virtual void AddImageMetaDataTests()
        {
            const string testName = "Matches Image Metadata";
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false, testName);
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false, testName);
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false, testName);
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false, testName);
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false, testName);
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false, testName);
        }

        /// <summary>
        /// Runs the 10.028 second-value check with the hair colour code table and a new value
        /// description. A derived class can override this to swap in a different table.
        /// </summary>
        protected virtual void AddValueDependentTest_10_028()
        {
            ValueDependentTest_10_028(AnsiPelsalioTables2011.TableHairColorCodes, new Info_10_028_SHC_2011());
        }

        /// <summary>
        /// Checks each segment coordinate value against the lower bound 1 and the image line
        /// length. Horizontal coordinates use HLL and vertical ones use VLL, and each result is
        /// attached to the coordinate value it concerns.
        /// </summary>
        protected virtual void AddValueTests_10_014()
        {
            var hlcInfo = Common.Simple.SegmentLeftHorizontalCoordinateValueBase.Info;
            var hrcInfo = Common.Simple.SegmentRightHorizontalCoordinateValueBase.Info;
            var vtcInfo = Common.Simple.SegmentTopVerticalCoordinateValueBase.Info;
            var vbcInfo = Common.Simple.SegmentBottomVerticalCoordinateValueBase.Info;
            var llHLInfo = Common.Simple.ImageHorizontalLineLengthPixelQuantityBase.Info;
            var llVLInfo = Common.Simple.ImageVerticalLineLengthPixelQuantityBase.Info;
            var hlcValues = GetElementsByNameAndType<ValueElement>(hlcInfo);
            var hrcValues = GetElementsByNameAndType<ValueElement>(hrcInfo);
            var vtcValues = GetElementsByNameAndType<ValueElement>(vtcInfo);
            var vbcValues = GetElementsByNameAndType<ValueElement>(vbcInfo);
            // Only the first HLL and VLL values act as limits for every coordinate.
            var hllValue = GetElementsByNameAndType<ValueElement>(llHLInfo).FirstOrDefault();
            var vllValue = GetElementsByNameAndType<ValueElement>(llVLInfo).FirstOrDefault();
            // The loops iterate over copies made by ToList, while results are added to the
            // elements themselves.
            foreach (var vHlc in hlcValues.ToList())
            {
                var valueElement = vHlc;
                var vFirstCond = new CondElementValueCompare(hlcInfo,
                                                             valueElement,
                                                             1, 1u, true);
                // The coordinate is compared with HLL using the arguments -1 and true, and the
                // group with the lower-bound comparison is built with true.
                var vSecondCond = new CondElementsValueCompare(hlcInfo, llHLInfo, valueElement,
                                                               hllValue, -1, true);
                var vReqHlc = new ConditionGroup(new List<IConditional>() { vFirstCond, vSecondCond }, true);
                valueElement.Results.Add(
                    ConditionalTests.TestConditional(valueElement.TestNameFormat("ValueDependent"), vReqHlc));
            }
            // The right coordinate is compared with the first left coordinate using 1 instead of
            // the constant 1u. Every right value is measured against that same first left value.
            foreach (var vHrc in hrcValues.ToList())
            {
                var valueElement = vHrc;
                // If the record has no left coordinate, FirstOrDefault passes null as the second
                // value.
                var vFirstCond = new CondElementsValueCompare(hrcInfo, hlcInfo, valueElement,
                                                              hlcValues.FirstOrDefault(), 1);
                var vSecondCond = new CondElementsValueCompare(hrcInfo, llHLInfo, valueElement,
                                                               hllValue, -1, true);
                var vReqHrc = new ConditionGroup(new List<IConditional>() { vFirstCond, vSecondCond }, true);
                valueElement.Results.Add(
                    ConditionalTests.TestConditional(valueElement.TestNameFormat("ValueDependent"), vReqHrc));
            }
            foreach (var vVtc in vtcValues.ToList())
            {
                var valueElement = vVtc;
                var vFirstCond = new CondElementValueCompare(vtcInfo,
                                                             valueElement,
                                                             1, 1u, true);
                var vSecondCond = new CondElementsValueCompare(vtcInfo,
                                                               llVLInfo, valueElement,
                                                               vllValue, -1, true);
                var vReqVtc = new ConditionGroup(new List<IConditional>() { vFirstCond, vSecondCond }, true);
                valueElement.Results.Add(
                    ConditionalTests.TestConditional(valueElement.TestNameFormat("ValueDependent"), vReqVtc));
            }
            // Vertical bottom coordinates mirror the right-coordinate case: each is compared with
            // the first top coordinate and with VLL.
            foreach (var vVbc in vbcValues.ToList())
            {
                var valueElement = vVbc;
                var vFirstCond = new CondElementsValueCompare(vbcInfo, vtcInfo, valueElement,
                                                              vtcValues.FirstOrDefault(), 1);
                var vSecondCond = new CondElementsValueCompare(vbcInfo, llVLInfo, valueElement,
                                                               vllValue, -1, true);
                var vReqVbc = new ConditionGroup(new List<IConditional>() { vFirstCond, vSecondCond }, true);
                valueElement.Results.Add(
                    ConditionalTests.TestConditional(valueElement.TestNameFormat("ValueDependent"), vReqVbc));
            }
        }

        /// <summary>
        /// Handles both 2D and 3D face feature points in one loop. A point's identifier must come
        /// from tables that depend on its category code, and its horizontal and vertical
        /// coordinates are checked against 1 and the image line lengths.
        /// </summary>
        protected virtual void AddValueTests_10_029_032()
        {
            var fpInfo2D = FaceImage.FaceImageFeaturePoint.Type10_FaceImageFeaturePoint.Info;
            var fpInfo3D = FaceImage.FaceImage3DFeaturePoint_2011.Type10_FaceImage3DFeaturePoint_2011.Info;
            var hInfo = Common.Simple.ImageHorizontalLineLengthPixelQuantityBase.Info;
            var vInfo = Common.Simple.ImageVerticalLineLengthPixelQuantityBase.Info;
            var hMaxInfo = FaceImage.FaceImage3DFeaturePoint_2011.FeaturePointHorizontalCoordinateValueBase.Info;
            var fpFeatureIdInfo = FaceImage.FaceImageFeaturePoint.FeaturePointIdentification.Info;
            var fpCategoryInfo = FaceImage.FaceImageFeaturePoint.FeaturePointCategoryCode.Info;
            var vMaxInfo = FaceImage.FaceImage3DFeaturePoint_2011.FeaturePointVerticalCoordinateValueBase.Info;
            var hLlValue = GetElementsByNameAndType<ValueElement>(hInfo).FirstOrDefault();
            var vLlValue = GetElementsByNameAndType<ValueElement>(vInfo).FirstOrDefault();
            var featurePoints = GetElementsByNameAndType<FieldTypeElement>(fpInfo2D);
            // The 3D points are appended to the list of 2D points, so both kinds get the same
            // checks.
            featurePoints.AddRange(GetElementsByNameAndType<FieldTypeElement>(fpInfo3D));
            foreach (var r2DFeature in featurePoints.ToList())
            {
                // Null entries in the combined list are skipped without a result.
                if (r2DFeature == null)
                {
                    continue;
                }
                var catCodeValue = r2DFeature.GetElementsByNameAndType<ValueElement>(fpCategoryInfo, false).FirstOrDefault();
                var featureIdValue =
                    r2DFeature.GetElementsByNameAndType<ValueElement>(fpFeatureIdInfo, false).FirstOrDefault();

                // The table check runs only for points that have an identifier. The coordinate
                // checks further down run for every point.
                if (featureIdValue != null)
                {
                    // The category code is compared with 1 using 0 and true. If the point has no
                    // category code, null is passed.
                    var vLandmarkEyeCenterFeaturyCondition = new CondElementValueCompare(fpCategoryInfo,
                                                                                         catCodeValue,
                                                                                         0, 1, true);
                    var landMarkEyeAndNoseCenteredPoints = new List<Table<string>>()
                                                               {
                                                                   AnsiPelsalioTables2011.
                                                                       FigureEyeAndNostrilCenterFeaturePoints,
                                                                   AnsiPelsalioTables2011.
                                                                       FigureFeaturePointCodesDefinedInIsoIec14496_2
                                                               };
                    var idcTableList = new List<Table<string>>() { AnsiPelsalioTables2011.TableIsoDefinitionsOfAnthropometricLandmarks };
                    var landmarkEyeAndNoseCenterFeatureCondition = new CondElementValueMemberOfTables(fpFeatureIdInfo,
                                                                                                      featureIdValue,
                                                                                                      landMarkEyeAndNoseCenteredPoints,
                                                                                                      false);
                    var idcAndLandmarks = new CondElementValueMemberOfTables(fpFeatureIdInfo,
                                                                             featureIdValue,
                                                                             idcTableList,
                                                                             false);
                    var fpTestName = featureIdValue.TestNameFormat("ValueDependent");
                    // If-then-else: when the category comparison holds, the identifier must be in
                    // the eye-and-nostril or the ISO/IEC 14496-2 point tables. Otherwise it must
                    // be in the anthropometric landmark table. The result is stored on the
                    // identifier value.
                    featureIdValue.Results.Add(
                        ConditionalTests.TestIfThenElse(fpTestName, vLandmarkEyeCenterFeaturyCondition,
                                                        landmarkEyeAndNoseCenterFeatureCondition, idcAndLandmarks));
                }
                // The coordinates are looked up within this point only, using the 3D coordinate
                // definitions for both kinds.
                var hMaxValue = r2DFeature.GetElementsByNameAndType<ValueElement>(hMaxInfo, false).FirstOrDefault();
                var vMaxValue = r2DFeature.GetElementsByNameAndType<ValueElement>(vMaxInfo, false).FirstOrDefault();
                if (hMaxValue != null)
                {
                    // The coordinate is compared with 1 and with the first HLL value using -1, the
                    // same pattern as the segment coordinates in AddValueTests_10_014.
                    var hFPCondition = new CondElementValueCompare(hMaxInfo, hMaxValue, 1, 1, true);
                    var hFPValue = new CondElementsValueCompare(hMaxInfo, hInfo, hMaxValue, hLlValue, -1, true);
                    var hFPCondGroup = new ConditionGroup(
                        new List<IConditional>() { hFPCondition, hFPValue }, true);
                    var fpTestName = hMaxValue.TestNameFormat("ValueDependent");
                    hMaxValue.Results.Add(ConditionalTests.TestConditional(fpTestName, hFPCondGroup));
                }
                if (vMaxValue != null)
                {
                    var vFPCondition = new CondElementValueCompare(vMaxInfo, vMaxValue, 1, 1, true);
                    var vFPValue = new CondElementsValueCompare(vMaxInfo, vInfo, vMaxValue, vLlValue, -1, true);
                    var vFPCondGroup = new ConditionGroup(
                        new List<IConditional>() { vFPCondition, vFPValue }, true);
                    var fpTestName = vMaxValue.TestNameFormat("ValueDependent");
                    vMaxValue.Results.Add(ConditionalTests.TestConditional(fpTestName, vFPCondGroup));
                }
            }
        }

        /// <summary>
        /// Applies AddConditionalFace to each face-image field, so each one that is present must
        /// agree with the FACE comparison. The physical-feature size is passed with negative true,
        /// so it uses the other form of the comparison. Fields missing from the record add nothing.
        /// </summary>
        protected virtual void FaceConditionals()
        {
            AddConditionalFace(FaceImage.FaceImageBoundingSquare.Type10_FaceImageBoundingSquare.Info);
            AddConditionalFace(FaceImage.FaceImageBoundary.Type10_FaceImageBoundary.Info);
            AddConditionalFace(ImageDistortion.Type10_ImageDistortion.Info);
            AddConditionalFace(FaceImage.FaceImageLightingArtifactsCode.Type10_FaceImageLightingArtifactsCode.Info);
            AddConditionalFace(FaceImage.FaceImageSubjectPoseCode.Type10_FaceImageSubjectPoseCode.Info);
            AddConditionalFace(FaceImage.FaceImagePoseOffsetAngleMeasure.Type10_FaceImagePoseOffsetAngleMeasure.Info);
            AddConditionalFace(FaceImage.FaceImageAcquisitionSource.Type10_FaceImageAcquisitionSource_2011.Info);
            AddConditionalFace(ImageQualityBase.Info);
            AddConditionalFace(FaceImage.FaceImage3DPoseAngle.Type10_FaceImage3DPoseAngle.Info);
            AddConditionalFace(FaceImage.FaceImageDescriptionCode_2011.Type10_FaceImageDescriptionCode_2011.Info);
            AddConditionalFace(FaceImage.FaceImageDescriptionText_2011.Type10_FaceImageDescriptionText_2011.Info);
            AddConditionalFace(FaceImage.FaceImageEyeColorAttributeCode.Type10_FaceImageEyeColorAttributeCode.Info);
            AddConditionalFace(FaceImage.FaceImageHairColorAttributeCode.Type10_FaceImageHairColorAttributeCode.Info);
            AddConditionalFace(FaceImage.FaceImageFeaturePoint.Type10_FaceImageFeaturePoint.Info);
            AddConditionalFace(FaceImage.FaceImageFeaturePointTierCode.Type10_FaceImageFeaturePointTierCode.Info);
            AddConditionalFace(FaceImage.FaceImageFeaturePointTierCode.Type10_FaceImageFeaturePointTierNumeric.Info);
            AddConditionalFace(FaceImage.FaceImage3DFeaturePoint_2011.Type10_FaceImage3DFeaturePoint_2011.Info);
            AddConditionalFace(FaceImage.FaceImageContour.Type10_FaceImageContour.Info);
            // The only call with negative set. PhysicalFeatureSize belongs to the physical-feature
            // branch of the record rather than the face branch.
            AddConditionalFace(PhysicalFeatureImage.PhysicalFeatureSize.Type10_PhysicalFeatureSize.Info, true);
            AddConditionalFace(FaceImage.FaceImageOcclusion.Type10_FaceImageOcclusion.Info);
        }

        /// <summary>
        /// Checks the hair colour value at index 1, the second one, against the given table and
        /// against the pair BAL and STR, both combined in one group. The result is stored on that
        /// value. Records with fewer than two hair colour values are skipped.
        /// </summary>
        protected void ValueDependentTest_10_028(Table<string> valueTable, ValueDescriptions shcInfo)
        {
            var testNameFormat = TestNameFormat("SecondDependent");
            var shcValue = GetElementsByNameAndType<ValueElement>(FaceImage.FaceImageHairColorAttributeCode.Type10_FaceImageHairColorAttributeCode.Info, false);
            // Example: one hair colour value gives a count of 1, which is below 2, so the method
            // returns without a result.
            if (shcValue.Count < 2)
                return;
            // Despite its name, this variable holds the element at index 1.
            var firstShcValue = shcValue[1];
            var allowedValues = new List<string> { "BAL", "STR" };
            // MemberOfTable and MemberOf each receive true flags as given, and both tests share
            // the same value description.
            var test = new CondValueTest(new MemberOfTable<string>(valueTable, true, true), firstShcValue, shcInfo);
            var test2 = new CondValueTest(new MemberOf(allowedValues, true), firstShcValue, shcInfo);
            // The group is built with true, false, false, a different flag pattern from the other
            // groups in this record.
            var group = new ConditionGroup(new List<IConditional>() { test, test2 }, true, false, false);
            firstShcValue.Results.Add(ConditionalTests.TestConditional(testNameFormat, group));
        }

        /// <summary>
        /// Adds an if-then rule for one physical-feature field: when it is present, the first
        /// ImageCategoryCode must be a member of SCAR, MARK or TATTOO. With negative set, the
        /// membership receives the extra true argument. A record without the field gets no result.
        /// </summary>
        private void AddConditionalSmt(Xml_Information eleInfo, bool negative = false)
        {
            var dependentFields = GetElementsByNameAndType<FieldTypeElement>(eleInfo);
            // The early return comes before any condition is built, unlike in AddConditionalFace.
            if (dependentFields == null
                || dependentFields.Count == 0)
            {
                return;
            }
            var dependentPresent = new CondElementPresent(eleInfo, dependentFields);
            // The test name comes from the first matching field's own format.
            var dependentTestNameFormat = TestNameFormat(dependentFields[0].TestNameFormat("CondCode Dependent-IMT"));

            var imageCategoryCodeInfo = ImageCategoryCode.Type10_ImageCategoryCode.Info;
            var allowedImageCategoryCodeValues = new List<string> { "SCAR", "MARK", "TATTOO" };
            var imageCategoryCodeValue =
                GetElementsByNameAndType<ValueElement>(imageCategoryCodeInfo).FirstOrDefault();
            // Both branches use the same three-code list and differ only in the trailing true.
            var condValue = negative ? new CondElementValueMemberOf(imageCategoryCodeInfo,
                                                                                     imageCategoryCodeValue,
                                                                                     allowedImageCategoryCodeValues,
                                                                                      true) :
                                                                    new CondElementValueMemberOf(imageCategoryCodeInfo,
                                                                                                 imageCategoryCodeValue,
                                                                                                 allowedImageCategoryCodeValues);
            var dependentResult = ConditionalTests.TestIfThen(dependentTestNameFormat, dependentPresent,
                                                              condValue);
            Results.Add(dependentResult);
        }

        /// <summary>
        /// Same rule as the single-field overload, but it combines several field kinds: their
        /// presence checks are grouped into one premise, and a single result is added. A null or
        /// empty list adds nothing. testName is used exactly as given.
        /// </summary>
        private void AddConditionalSmt(string testName, List<Xml_Information> eleInfo,
                                       bool negative = false)
        {
            // ToList creates a copy only to test whether the list is empty.
            if (eleInfo == null
                || !eleInfo.ToList().Any())
            {
                return;
            }
            var dependentFieldList = new List<List<FieldTypeElement>>();
            var presenceConditionList = new List<IConditional>();

            // Each field kind adds one presence condition, even when none of its fields exist, so
            // the group always has one member per entry in eleInfo.
            foreach (var mem in eleInfo.ToList())
            {
                var fieldList = GetElementsByNameAndType<FieldTypeElement>(mem);
                dependentFieldList.Add(fieldList);
                presenceConditionList.Add(new CondElementPresent(mem, fieldList));
            }

            var imageCategoryCodeInfo = ImageCategoryCode.Type10_ImageCategoryCode.Info;
            var allowedImageCategoryCodeValues = new List<string> { "SCAR", "MARK", "TATTOO" };
            var imageCategoryCodeValue =
                GetElementsByNameAndType<ValueElement>(imageCategoryCodeInfo).FirstOrDefault();

            var condValue = negative ? new CondElementValueMemberOf(imageCategoryCodeInfo,
                                                                                     imageCategoryCodeValue,
                                                                                     allowedImageCategoryCodeValues,
                                                                                     true) :
                                    new CondElementValueMemberOf(imageCategoryCodeInfo,
                                                                 imageCategoryCodeValue,
                                                                 allowedImageCategoryCodeValues);

            // The group is passed three false flags, the same form used for the description group
            // in the 10.013 SAP test.
            var presenceConditionGroup = new ConditionGroup(presenceConditionList, false, false, false);
            // No result is added when none of the listed kinds occur, so a record without any of
            // them gets no result for this rule.
            if (dependentFieldList.Count == 0
                || dependentFieldList.All(l => l.Count == 0))
            {
                return;
            }

            // testName is passed through unchanged, so callers must format it themselves, as Test
            // does.
            var dependentResult = ConditionalTests.TestIfThen(testName, presenceConditionGroup,
                                                              condValue);
            Results.Add(dependentResult);
        }

        /// <summary>
        /// Adds two if-and-only-if results between image containers and the category: the face
        /// image is paired with the plain comparison with "FACE", and the physical-feature image
        /// with the form that has the extra true argument. The two names are formatted with
        /// SharedConstants.Niem.
        /// </summary>
        private void AddTestImageContainerDependent()
        {
            var testNameFacial = TestNameFormat("FaceImageDependent", SharedConstants.Niem);
            var testNamePhysical = TestNameFormat("PhysicalFeatureImageDependent", SharedConstants.Niem);
            var faceImageInfo = Type10_FaceImage.Info;
            var physicalImageInfo = Type10_PhysicalFeatureImage.Info;
            var imageCategoryCodeInfo = ImageCategoryCode.Type10_ImageCategoryCode.Info;
            var faceImagFields = GetElementsByName(faceImageInfo, false);
            var physicalImageFields = GetElementsByName(physicalImageInfo, false);
            var imageCategoryCodeValue = GetElementsByNameAndType<ValueElement>(imageCategoryCodeInfo).FirstOrDefault();
            // Presence is taken from all matches by name, using the narrower false lookup, not
            // only from matches of a particular element type.
            var faceImageTestPresent = new CondElementPresent(faceImageInfo, faceImagFields);
            var physicalImageTestPresent = new CondElementPresent(physicalImageInfo, physicalImageFields);
            var faceImageTestValue = new CondElementValueCompareString(imageCategoryCodeInfo,
                                                                      imageCategoryCodeValue, "FACE");
            // This form matches categoryCodeNotFace in AddConditionalValueCga_10_011.
            var physicalImageValue = new CondElementValueCompareString(imageCategoryCodeInfo,
                                                                      imageCategoryCodeValue, "FACE", true);
            Results.Add(
                ConditionalTests.TestIfAndOnlyIf(testNameFacial, faceImageTestPresent, faceImageTestValue));
            Results.Add(
                ConditionalTests.TestIfAndOnlyIf(testNamePhysical, physicalImageTestPresent, physicalImageValue));
        }

        /// <summary>
        /// If a yaw angle is present and a pose offset angle is present, the first yaw value and
        /// the first offset value must satisfy CondElementsValueOpposite. Any further values are
        /// not compared.
        /// </summary>
        private void AddValueTest_10_025()
        {
            var testNameFormat = TestNameFormat("10.025-YAW-10.021-Opposite");
            var trnInfo = FaceImage.FaceImage3DPoseAngle.Type10_PoseYawAngleMeasure.Info;
            var alnInfo = FaceImage.FaceImagePoseOffsetAngleMeasure.Type10_FaceImagePoseOffsetAngleMeasure.Info;
            var trnValues = GetElementsByNameAndType<ValueElement>(trnInfo);
            var alnValues = GetElementsByNameAndType<ValueElement>(alnInfo);
            var trnPresent = new CondElementPresent(trnInfo, trnValues);
            var alnPresent = new CondElementPresent(alnInfo, alnValues);
            // FirstOrDefault passes null when a list is empty. The two presence premises decide
            // whether the comparison is reached.
            var oppositeSet = new CondElementsValueOpposite(trnInfo, alnInfo,
                                                            trnValues.FirstOrDefault(),
                                                            alnValues.FirstOrDefault());
            Results.Add(
                ConditionalTests.TestIfAThenIfBThenC(testNameFormat, trnPresent, alnPresent, oppositeSet));
        }

        /// <summary>
        /// Returns an XOR result over the presence of a face image and a physical-feature image.
        /// Test stores it in the record's Results.
        /// </summary>
        private Result TestFaceOrPhysicalImage()
        {
            var testNameFormat = TestNameFormat("FaceOrPhysicalFeatureImage", SharedConstants.Niem);
            var faceImageInfo = Type10_FaceImage.Info;
            var physicalImageInfo = Type10_PhysicalFeatureImage.Info;
            var faceImageFields = GetElementsByName(faceImageInfo, false);
            var physicalImageFields = GetElementsByName(physicalImageInfo, false);
            var faceImagePresent = new CondElementPresent(faceImageInfo, faceImageFields);
            var physicalImagePresent = new CondElementPresent(physicalImageInfo, physicalImageFields);
            // XOR makes a record with both kinds of image, or with neither, produce the same
            // result.
            return ConditionalTests.TestXor(testNameFormat, faceImagePresent, physicalImagePresent);
        }
        #endregion
    }
}
