/*
 * Checks a Type 10 image record in its 2013 form. Refine first turns each child of the record's
 * XML root into a typed element object in Elements. The test methods then find those objects again
 * through their Xml_Information and build conditions from them. Record-level outcomes go into
 * Results, and value checks on a single field go into that field's own Results. Test runs the
 * inherited tests first and then adds the lip-print and dental cross-checks. The remaining
 * overrides supply the 2013 rules for SAP, CGA, segment and feature-point coordinates, hair colour
 * and face-only fields.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ImageQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintComparisonDescriptiveText_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.DentalVisualImageDataInformation_2013.DentalVisualImageComparisonDescriptiveText_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DPoseAngle;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageAcquisitionProfileCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageAcquisitionSource;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageAcquisitionSource_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageBoundary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageBoundingSquare;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageDescriptionCode_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageDescriptionText_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageEyeColorAttributeCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageFeaturePoint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageFeaturePointTierCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageHairColorAttributeCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageLightingArtifactsCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageOcclusion;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImagePoseOffsetAngleMeasure;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageSubjectPoseCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageHashValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureReferenceIdentification;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10
{
    /// <summary>
    /// Refine and test a Type 10 PackageFacialAndSMT Image Record, supporting data from PELSALIO diff spec 2013.
    /// </summary>
    [XmlInclude(typeof(ProcessAnnotationBase_2013))]
    [XmlInclude(typeof(Info_10_028_SHC_2013))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(Type2CrossReferenceIdentificationBase_2013))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(Type10_FaceImage_2013))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(Type10_ImageHashValue))]
    [XmlInclude(typeof(Type10_PhysicalFeatureImage_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type10PackageFacialAndSMTImageRecord2013 : Type10PackageFacialAndSMTImageRecord
    {
        #region Fields
        /// <summary>
        /// The xml configuration for the element, required for name tables.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageFacialAndSMTImageRecord", Xml_Namespace.Melmelin);
        #endregion

        #region Constructors
        /// <summary>
        /// Create a new PackageFacialAndSMTImageRecord and initialize the element.
        /// </summary>
        /// <param name="root">PackageFacialAndSMTImageRecord xml element</param>
        public Type10PackageFacialAndSMTImageRecord2013(XElement root)
            : base(root)
        {
        }

        /// <summary>
        /// Create a new PackageFacialAndSMTImageRecord.
        /// </summary>
        public Type10PackageFacialAndSMTImageRecord2013()
            : base()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Add the conditional tests in 10.013.
        /// </summary>
        public override void AddConditional_10_013_SapValues()
        {
            //Xml_Information
            var sapInfo = Type10_FaceImageAcquisitionProfileCode.Info;
            // This is the 2011 acquisition-source info. The PAS presence check below is built on
            // it, while FaceConditionals passes the 2013 acquisition-source info to its face-only
            // check.
            var asirInfo = Type10_FaceImageAcquisitionSource_2011.Info;
            var descriptiveCodeInfo = Type10_FaceImageDescriptionCode_2011.Info;
            var descriptiveTextInfo = Type10_FaceImageDescriptionText_2011.Info;
            var eyeColorInfo = Type10_FaceImageEyeColorAttributeCode.Info;
            var hairColorInfo = Type10_FaceImageHairColorAttributeCode.Info;

            //Find first SAP value
            ValueElement sapValue = GetElementsByNameAndType<ValueElement>(sapInfo).FirstOrDefault();

            //Find lists of element types
            List<Element> asirList = GetElementsByName(asirInfo);
            // Each list holds every element of one kind found in the record. The presence
            // conditions below are built on these lists, so an empty list is the case where the
            // field is missing.
            List<Element> descriptiveCodeList = GetElementsByName(descriptiveCodeInfo);
            List<Element> descriptiveTextInfoList = GetElementsByName(descriptiveTextInfo);
            List<Element> eyeColorList = GetElementsByName(eyeColorInfo);
            List<Element> hairColorList = GetElementsByName(hairColorInfo);

            //Test Names
            string testPas = TestNameFormat("Conditional-PAS-SAP");
            // TestNameFormat builds the record-scoped test names, so all four results are named
            // against this record and not against a single field.
            string testSxs = TestNameFormat("Conditional-SXS-SAP");
            string testSec = TestNameFormat("Conditional-SEC-SAP");
            string testShc = TestNameFormat("Conditional-SHC-SAP");


            /* Conditional-PAS-SAP
             * If the SAP value passes the comparison with 40
             * Then the acquisition source shall be present; otherwise FAIL
             */
            CondElementValueCompare condSapCompare40 = new CondElementValueCompare(sapInfo, sapValue, 1, 40u, true, false);
            // Condition for the PAS rule: at least one acquisition-source element from asirList.
            CondElementPresent condAcquisitionSourcePresent = new CondElementPresent(asirInfo, asirList, false);

            /* Conditional-SXS-SAP
             * If the SAP value passes the comparison with 30
             * Then the description code or the description text shall be present; otherwise FAIL
             */
            CondElementValueCompare condSapCompare30 = new CondElementValueCompare(sapInfo, sapValue, 1, 30u, true, false);
            // Code and text each get their own presence condition, so either one alone can satisfy
            // SXS when the two are grouped.
            CondElementPresent condSaspPresent = new CondElementPresent(descriptiveCodeInfo, descriptiveCodeList, false);
            CondElementPresent condSestPresent = new CondElementPresent(descriptiveTextInfo, descriptiveTextInfoList, false);
            // The first group flag is false here. The segment checks below pass true where both
            // parts must hold, and this group is documented above as an either-or of description
            // code and description text.
            ConditionGroup condOrSasp = new ConditionGroup(new List<IConditional> { condSaspPresent, condSestPresent }, false, false, false);

            /* Conditional-SEC-SAP
             * If the SAP value passes the comparison with 30
             * Then the eye color attribute shall be present; otherwise FAIL
             */
            CondElementPresent condEyeColorAttributePresent = new CondElementPresent(eyeColorInfo, eyeColorList, false);

            /* Conditional-SHC-SAP
             * If the SAP value passes the comparison with 30
             * Then the hair color attribute shall be present; otherwise FAIL
             */
            CondElementPresent condHairColorAttributePresent = new CondElementPresent(hairColorInfo, hairColorList, false);



            // Each rule becomes an if-then result on the record's Results. Only PAS is gated by
            // the comparison with 40; SXS, SEC and SHC reuse the single comparison object built
            // with 30.
            Results.Add(ConditionalTests.TestIfThen(testPas, condSapCompare40, condAcquisitionSourcePresent));
            // SXS takes the either-or group as its consequence, so one of code or text is enough.
            Results.Add(ConditionalTests.TestIfThen(testSxs, condSapCompare30, condOrSasp));
            // SEC and SHC have the same condition as SXS but require the eye colour and hair
            // colour fields.
            Results.Add(ConditionalTests.TestIfThen(testSec, condSapCompare30, condEyeColorAttributePresent));
            Results.Add(ConditionalTests.TestIfThen(testShc, condSapCompare30, condHairColorAttributePresent));


        }

        /// <summary>
        /// Add the IMT conditional test for 10.013.
        /// </summary>
        public override void AddTestConditional_10_013_IMT()
        {
            // Delegates to the inherited IMT helper, tagging its test with the SAP mnemonic, and
            // stores the single returned result at record level.
            Results.Add(TestConditional_10_013_IMT("Conditional-SAP"));

        }

        /// <summary>
        /// Refine the XElements from the xml specified.
        /// </summary>
        public override void Refine()
        {
            
            // Set when a RecordCategoryCode child has been seen. The user-defined rule below
            // depends on that order.
            bool seenRecordCategoryCode = false;
            // Becomes true only if ImageReferenceIdentification appears after RecordCategoryCode,
            // because it copies the earlier flag rather than taking true.
            bool seenImageReferenceIdentification = false;
            // Position counter. It rises for every child but is taken back for unrecognised
            // non-comment children, so a run of unknown elements keeps the position of the first
            // one.
            int count = 0;
            foreach (XElement node in RootNode.Elements())
            {
                // Comment nodes also raise the count and are never taken back, so a comment before
                // the two leading elements changes the position tested below.
                ++count;
                if (node.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    // Typed element objects are added to Elements in document order. The later
                    // tests look them up from there, so Refine must run before them.
                    Elements.Add(new RecordCategoryCodeBase(node, this.RecordType));
                    seenRecordCategoryCode = true;
                }
                else if (node.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
					// For example, RecordCategoryCode then ImageReferenceIdentification sets both
					// flags with count at 2.
					Elements.Add(new ImageReferenceIdentificationBase(node, this.RecordType));
                    // If RecordCategoryCode has not appeared yet, this stays false, and no later
                    // unknown element can become user-defined.
                    seenImageReferenceIdentification = seenRecordCategoryCode;
                }
                else if (node.FullyQualifiedName() == Type2CrossReferenceIdentificationBase_2013.Info.FullyQualifiedElementName)
                {
					Elements.Add(new Type2CrossReferenceIdentificationBase_2013(node, RecordType));
                }
                else if (node.FullyQualifiedName() == ProcessAnnotationBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2013(node, this.RecordType));
                }
                else if (node.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(node, this.RecordType));
                }
                else if (node.FullyQualifiedName() == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    // Matched by the generic ImageHashValueBase name but built as the Type 10
                    // subclass, so hash checks run as Type 10 ones.
                    Elements.Add(new Type10_ImageHashValue(node, RecordType));
                }
                else if (node.FullyQualifiedName() == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(node, this.RecordType));
                }
                else if (node.FullyQualifiedName() == Type10_FaceImage_2013.Info.FullyQualifiedElementName)
                {
                    // Face detail lives inside this container. The CGA check later looks for the
                    // SAP code inside it rather than at record level.
                    Elements.Add(new Type10_FaceImage_2013(node, RecordType));
                }
                else if (node.FullyQualifiedName() == Type10_PhysicalFeatureImage_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PhysicalFeatureImage_2013(node, RecordType));
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Undoes the increment, so an unknown element does not move the position of
                    // anything after it.
                    --count;
                    /*
                     * This bit of logic avoids calling the first element after IrdAndSac as a UD, 
                     * User Defined elements can only live withing the Extended section of RecordCategoryCode
                     * so the element after is not an UD but an Undef, it also only allows that in the exact spot
                     * where we would expect to see it, so you should get RecordCategoryCode as UD
                     */
                    if (seenRecordCategoryCode && seenImageReferenceIdentification && count == 2)
                    {
                        // Trace: RecordCategoryCode (1), ImageReferenceIdentification (2), unknown
                        // X (3, back to 2) gives user-defined. A second unknown right after also
                        // goes 3 then 2, so it is user-defined too.
                        Elements.Add(new UserDefinedElement(node, RecordType));
                    }
                    else
                    {
                        // Every other unrecognised element is kept as unsupported rather than
                        // dropped, so it still appears in Elements.
                        Elements.Add(new UnsupportedElement(node, RecordType));
                    }
                }
            }


        }

        /// <summary>
        /// Test the Type 10 PackageFacialAndSMTImageRecord.
        /// </summary>
        public override void Test()
        {
            // Inherited tests run first, and the 10.039 checks are appended after their results.
            base.Test();

            // Adds two record-level results linking the descriptive texts to the physical-feature
            // reference.
            AddTestConditional10_039_LPCD_VICD();

        }

        /// <summary>
        /// Add test results to indicate whether any of the 10.039 values present have a minimum dataset
        /// </summary>
        public void AddTestConditional10_039_LPCD_VICD()
        {
            //Test Names
            string testLpcd = TestNameFormat("Conditional-T10-LPCD");
            // Lip print and dental image each get their own result name. Both rules require the
            // same reference field.
            string testVicd = TestNameFormat("Conditional-T10-VICD");

            //Xml_Information
            var prridInfo = Type10_PhysicalFeatureReferenceIdentification.Info;
            var descriptiveLpcdInfo = LipPrintComparisonDescriptiveText_2013.Info;
            var descriptiveVdidInfo = DentalVisualImageComparisonDescriptiveText_2013.Info;
            //Find lists of element types
            List<ValueElement> prridList = GetElementsByNameAndType<ValueElement>(prridInfo);
            // Only ValueElement instances of each name are collected. An element of another type
            // with that name does not count as present.
            List<ValueElement> descriptiveLpcdList = GetElementsByNameAndType<ValueElement>(descriptiveLpcdInfo);
            List<ValueElement> descriptiveVdidList = GetElementsByNameAndType<ValueElement>(descriptiveVdidInfo);

            CondElementPresent condPrridPresent = new CondElementPresent(prridInfo, prridList, false);
            CondElementPresent condLpcdPresent = new CondElementPresent(descriptiveLpcdInfo, descriptiveLpcdList, false);
            CondElementPresent condVdidPresent = new CondElementPresent(descriptiveVdidInfo, descriptiveVdidList, false);

            // If lip-print comparison text is present, then a PRRID must be present. When no
            // lip-print text is present, the rule does not demand PRRID.
            Results.Add(ConditionalTests.TestIfThen(testLpcd, condLpcdPresent, condPrridPresent));
            // The dental rule reuses condPrridPresent, so one PRRID satisfies both the lip-print
            // and the dental check.
            Results.Add(ConditionalTests.TestIfThen(testVicd, condVdidPresent, condPrridPresent));
        }

        /// <summary>
        /// Adds one record-level result saying that, if the given face field is present, IMT must
        /// be FACE. Nothing is added when the field is absent.
        /// </summary>
        protected override void AddConditionalFace(Xml_Information eleInfo, bool negative = false)
        {
            // Gathers every FieldTypeElement carrying the field's name. Their count only matters
            // for the empty case and for taking the first mnemonic.
            List<FieldTypeElement> feds = GetElementsByNameAndType<FieldTypeElement>(eleInfo);

            Xml_Information imtInfo = Type10_ImageCategoryCode.Info;
            // Only the first IMT value is used. If there is none, a null value is passed into the
            // comparison.
            ValueElement imtValue = GetElementsByNameAndType<ValueElement>(imtInfo).FirstOrDefault();
            // negative only chooses the last constructor argument. The comparison target stays
            // "FACE" in both cases.
            CondElementValueCompareString condImageTypeEquals = negative ? new CondElementValueCompareString(imtInfo, imtValue, "FACE", true) : new CondElementValueCompareString(imtInfo, imtValue, "FACE", false);

            // Returns before any result is added, so an absent optional field neither passes nor
            // fails. The IMT condition built above is then discarded.
            if ((feds == null) || (feds.Count == 0))
            {
                return;
            }

            CondElementPresent condElementPresent = new CondElementPresent(eleInfo, feds, false);

            // The test name comes from the first matching element's mnemonic. The guard above
            // keeps feds[0] from being read on an empty list.
            string testName = TestNameFormat(string.Format("Conditional-{0}", feds[0].Mnemonic));
            // Presence is the if-part and the FACE comparison is the then-part, so records without
            // the field are not held to the FACE rule.
            Result result = ConditionalTests.TestIfThen(testName, condElementPresent, condImageTypeEquals);
            Results.Add(result);
        }

        /// <summary>
        /// Check conditionally dependent values if its required for CGA in 10.011.
        /// </summary>
        protected override void AddConditionalValueCga_10_011()
        {
            //Xml_Information
            var cgaInfo = ImageCompressionAlgorithmTextBase.Info;
            // Record-level fields are looked up directly, while SAP is looked up only inside the
            // first face container.
            var typeInfo = Type10_ImageCategoryCode.Info;
            var faceInfo = Type10_FaceImage.Info;
            var apcInfo = Type10_FaceImageAcquisitionProfileCode.Info;

            //Find values, by name
            ValueElement cga = GetElementsByNameAndType<ValueElement>(cgaInfo).FirstOrDefault();
            // Only the first CGA and first IMT are used. Extra occurrences are ignored here.
            ValueElement typeValue = GetElementsByNameAndType<ValueElement>(typeInfo).FirstOrDefault();

            //Face Specific
            ContainerElement facePhoto = GetElementsByNameAndType<ContainerElement>(faceInfo, false).FirstOrDefault();
            //If face photo was present, then get apc element
            ValueElement apcValue = facePhoto == null ? null : facePhoto.GetElementsByNameAndType<ValueElement>(apcInfo, false).FirstOrDefault();

            //Grab string value we'll use for conditionals and logic
            string imtValue = (typeValue == null) ? (String.Empty) : (typeValue.GetValueString(typeValue.AllowWhiteSpace));

            // Without a CGA element there is nothing to attach a result to, so nothing is
            // recorded.
            if (cga == null)
            {
                return;
            }

            //Get defaults and format as csv string
            string[] defaults = { "NONE", "JPEGB", "JPEGL", "JP2", "JP2L", "PNG" };
            // The default list becomes a CSV string used only in messages. The membership checks
            // use the arrays themselves.
            String dvmo = defaults.ToList().GetCsvFromList(true);
            // msg is rebuilt in every branch; in the SAP branches it is first set to a shared
            // lead-in sentence that each branch extends.
            String msg;
            string cgaValue = cga.GetValueString(cga.AllowWhiteSpace);

            //IMT != FACE
            if (!imtValue.Equals("FACE"))
            {
                // Any IMT other than exactly "FACE" takes this branch, including a record with no
                // IMT, which gives an empty string. The CGA must then be one of the six defaults.
                msg = String.Format("For non-FACE types (IMT is {0}), {1} is a member of [{2}]", imtValue, cgaValue, dvmo);
                // The membership outcome maps to Ok or Error. Each branch records at level L2
                // under the same test id, so the id does not tell which branch ran.
                eResult val = new CondElementValueMemberOf(cgaInfo, cga, defaults.ToList(), false).Status ? eResult.Ok : eResult.Error;
                cga.Results.Add(new Result(eLevel.L2, "10.011-CGA-Value-Dependent", val, msg));
                return;
            }

            // Else IMT == FACE, perform APC logic.
            //
            // If SAP is not defined, then image is same as IMT == FACE
            if (apcValue == null)
            {
                // A FACE record with no SAP inside its face container falls back to the full
                // default list.
                msg = String.Format("{0} The SAP value is not defined, so {1} value ({2}) is a member of default values [{3}]",
                          String.Format("For FACE types (IMT is {0}), the {1} value depends on the SAP value present.", imtValue, cga.TestTitle),
                          cga.TestTitle, cgaValue, dvmo);

                // Same six-value membership rule as the non-FACE branch, differing only in its
                // message.
                eResult val = new CondElementValueMemberOf(cgaInfo, cga, defaults.ToList(), false).Status ? eResult.Ok : eResult.Error;
                cga.Results.Add(new Result(eLevel.L2, "10.011-CGA-Value-Dependent", val, msg));
                return;
            }
            // If SAP is not a number, then image is same as IMT == FACE
            uint apc;
            // The SAP text must parse as an unsigned integer. If it does not, the full default
            // list applies below.
            bool parseOk = apcValue.GetValueUint(out apc, false);
            if (!parseOk)
            {
                // Argument {4} is the raw SAP text, so the message shows the value that failed to
                // parse.
                msg = String.Format("{0} The SAP value ({4}) is not valid, so {1} value ({2}) is a member of default values [{3}]",
                          String.Format("For FACE types (IMT is {0}), the {1} value depends on the SAP value present.", imtValue, cga.TestTitle),
                          cga.TestTitle, cgaValue, dvmo, apcValue.GetValueString(apcValue.AllowWhiteSpace));
                // An unparsable SAP still yields a result, checked against the full six defaults.
                eResult val = new CondElementValueMemberOf(cgaInfo, cga, defaults.ToList(), false).Status ? eResult.Ok : eResult.Error;
                cga.Results.Add(new Result(eLevel.L2, "10.011-CGA-Value-Dependent", val, msg));
                return;
            }

            // Else the SAP value is defined and valid: below 30 any default value is allowed,
            // 30 or 32 allow NONE, JPEGB or JPEGL, 40 and above allow NONE, JP2 or JP2L
            msg = String.Format("For FACE types (IMT is {0}), the {1} value depends on the SAP value present.", imtValue, cga.TestTitle);
            // For example, SAP 10 with CGA "PNG" is Ok here because PNG is among the six defaults.
            if (apc < 30)
            {
                msg = String.Format(
                    "{0} For SAP value ({4}), the {1} value ({2}) is a member of values [{3}]",
                    msg, cga.TestTitle, cgaValue, dvmo, apc);
                // Below 30 the rule is the same as for non-FACE images.
                eResult val = new CondElementValueMemberOf(cgaInfo, cga, defaults.ToList(), false).Status ? eResult.Ok : eResult.Error;
                cga.Results.Add(new Result(eLevel.L2, "10.011-CGA-Value-Dependent", val, msg));
            }
            else if (apc == 30 || apc == 32)
            {
                // For SAP 30 or 32, only NONE, JPEGB and JPEGL pass. For example, SAP 32 with CGA
                // "JP2" is recorded as Error.
                string[] defaultsTemporalOrManual = { "NONE", "JPEGB", "JPEGL" };
                // dvmo is replaced so the message lists the narrowed set and not the six defaults.
                dvmo = defaultsTemporalOrManual.ToList().GetCsvFromList(true);
                msg = String.Format(
                    "{0} For SAP value ({4}), the {1} value ({2}) is a member of values [{3}]",
                    msg, cga.TestTitle, cgaValue, dvmo, apc);
                // The narrowed array, not defaults, is passed to the membership check.
                eResult val = new CondElementValueMemberOf(cgaInfo, cga, defaultsTemporalOrManual.ToList(), false).Status ? eResult.Ok : eResult.Error;
                cga.Results.Add(new Result(eLevel.L2, "10.011-CGA-Value-Dependent", val, msg));
            }
            else if (apc >= 40)
            {
                // For SAP 40 or more, only NONE, JP2 and JP2L pass. For example, SAP 41 with CGA
                // "JPEGB" gives Error.
                string[] defaultsJpeg2000 = { "NONE", "JP2", "JP2L" };
                dvmo = defaultsJpeg2000.ToList().GetCsvFromList(true);
                msg = String.Format(
                    "{0} For SAP value ({4}), the {1} value ({2}) is a member of values [{3}]",
                    msg, cga.TestTitle, cgaValue, dvmo, apc);

                // No branch covers SAP 31 or 33 through 39, so for those values the method ends
                // without adding a result.
                eResult val = new CondElementValueMemberOf(cgaInfo, cga, defaultsJpeg2000.ToList(), false).Status ? eResult.Ok : eResult.Error;
                cga.Results.Add(new Result(eLevel.L2, "10.011-CGA-Value-Dependent", val, msg));
            }
        }

        /// <summary>
        /// Execute the tests for HPO and VPO constrained values.
        /// </summary>
        protected override void AddHpoVpoConstrainedValues()
        {
            // Record-level HPO/VPO value tests run with 0u and false as the parameters for this
            // version.
            RecordTests.AddValuesHpoVpo(this, 0u, false);
        }

        /// <summary>
        /// Add image metatdata tests for HLL VLL SLC TPHS TPVS, and CGA.
        /// </summary>
        protected override void AddImageMetaDataTests()
        {
            // All six metadata comparisons share the "Value-Dependent-Image" suffix. Each is told
            // whether an image must be present through the same false flag.
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false, "Value-Dependent-Image");
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false, "Value-Dependent-Image");
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false, "Value-Dependent-Image");
            // The helpers are named Thps and Tvps while their summary says TPHS and TPVS. They are
            // called as named.
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false, "Value-Dependent-Image");
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false, "Value-Dependent-Image");
            // CGA is checked against the image metadata as well as by the SAP-dependent rule.
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false, "Value-Dependent-Image");
        }

        /// <summary>
        /// Supplies the 2013 hair colour table and the matching SHC field info to the shared 10.028
        /// value-dependent test.
        /// </summary>
        protected override void AddValueDependentTest_10_028()
        {
            // A new Info_10_028_SHC_2013 is created on each call, and the 2013 table is passed
            // explicitly.
            ValueDependentTest_10_028(AnsiPelsalioTables2013.TableHairColorCodes, new Info_10_028_SHC_2013());
        }

        /// <summary>
        /// Checks each segment coordinate against a lower bound or its opposite edge, and against
        /// the image line length. Results go onto each coordinate element.
        /// </summary>
        protected override void AddValueTests_10_014()
        {
            //Xml_Information
            var seglInfo = SegmentLeftHorizontalCoordinateValueBase.Info;
            var segrInfo = SegmentRightHorizontalCoordinateValueBase.Info;
            var segtInfo = SegmentTopVerticalCoordinateValueBase.Info;
            var segbInfo = SegmentBottomVerticalCoordinateValueBase.Info;
            var hllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
            var vllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;

            //Find values
            List<ValueElement> segl = GetElementsByNameAndType<ValueElement>(seglInfo);
            // All coordinates of each kind are collected, but HLL and VLL are taken once as the
            // first found.
            List<ValueElement> segr = GetElementsByNameAndType<ValueElement>(segrInfo);
            List<ValueElement> segt = GetElementsByNameAndType<ValueElement>(segtInfo);
            List<ValueElement> segb = GetElementsByNameAndType<ValueElement>(segbInfo);
            // A missing HLL or VLL leaves null here, and that null is still passed into every
            // bound comparison below.
            ValueElement hll = GetElementsByNameAndType<ValueElement>(hllInfo).FirstOrDefault();
            ValueElement vll = GetElementsByNameAndType<ValueElement>(vllInfo).FirstOrDefault();

            //23.7996.002: <type 10> {10.014, 10.015, 10.016, 10.17} with 0
            foreach (var sl in segl.ToList())
            {
                //10.014 present and greater or equal to 0
                ValueElement v = sl;
                // Mode 1 with 0u and true is what the line above describes as greater than or
                // equal to 0.
                CondElementValueCompare condSegl = new CondElementValueCompare(seglInfo, v, 1, 0u, true, false);
                // The -1 mode compares SEGL with HLL in the direction opposite to the lower bound.
                CondElementsValueCompare condHll = new CondElementsValueCompare(seglInfo, hllInfo, v, hll, -1);
                // With the first flag true, both the lower bound and the HLL bound are combined
                // into one result per SEGL.
                ConditionGroup condGroupSegl = new ConditionGroup(new List<IConditional> { condSegl, condHll }, true, false, false);
                // The result is named and stored on the coordinate element itself, not on the
                // record.
                v.Results.Add(ConditionalTests.TestConditional(v.TestNameFormat("Value-Dependent"), condGroupSegl));
            }
            foreach (var sr in segr.ToList())
            {
                ValueElement v = sr;
                // Every SEGR is compared only with the first SEGL found. With several segments,
                // each right edge is checked against that same left edge.
                CondElementsValueCompare condSeglSegrPresent = new CondElementsValueCompare(segrInfo, seglInfo, v, segl.FirstOrDefault(), 1, false, false);
                CondElementsValueCompare condHll = new CondElementsValueCompare(segrInfo, hllInfo, v, hll, -1);
                ConditionGroup condGroupSegl = new ConditionGroup(new List<IConditional> { condSeglSegrPresent, condHll }, true, false, false);
                v.Results.Add(ConditionalTests.TestConditional(v.TestNameFormat("Value-Dependent"), condGroupSegl));
            }
            foreach (var st in segt.ToList())
            {
                ValueElement v = st;
                // Top coordinates use the same zero lower bound as left coordinates but are
                // bounded by VLL.
                CondElementValueCompare condSegt = new CondElementValueCompare(segtInfo, v, 1, 0u, true, false);
                CondElementsValueCompare condVll = new CondElementsValueCompare(segtInfo, vllInfo, v, vll, -1);
                ConditionGroup condGroupSegl = new ConditionGroup(new List<IConditional> { condSegt, condVll }, true, false, false);
                v.Results.Add(ConditionalTests.TestConditional(v.TestNameFormat("Value-Dependent"), condGroupSegl));
            }
            foreach (var sb in segb.ToList())
            {
                ValueElement v = sb;
                // Every SEGB is compared only with the first SEGT found, in the same way as SEGR
                // with SEGL.
                CondElementsValueCompare condSegl = new CondElementsValueCompare(segbInfo, segtInfo, v, segt.FirstOrDefault(), 1, false, false);
                // Bottom coordinates are bounded by VLL, like top coordinates.
                CondElementsValueCompare condVll = new CondElementsValueCompare(segbInfo, vllInfo, v, vll, -1);
                ConditionGroup condGroupSegl = new ConditionGroup(new List<IConditional> { condSegl, condVll }, true, false, false);
                v.Results.Add(ConditionalTests.TestConditional(v.TestNameFormat("Value-Dependent"), condGroupSegl));
            }
        }

        /// <summary>
        /// Validates 2D and 3D facial feature points together: identifier tables chosen by category
        /// code, and coordinates within the image line lengths.
        /// </summary>
        protected override void AddValueTests_10_029_032()
        {
            var ffpInfo1 = Type10_FaceImageFeaturePoint.Info;
            // The 3D feature-point info is declared in the FaceImage3DFeaturePoint_2011 namespace.
            var ffpInfoEllipboid = FaceImage.FaceImage3DFeaturePoint_2011.Type10_FaceImage3DFeaturePoint_2011.Info;
            var hllInfo = ImageHorizontalLineLengthPixelQuantityBase.Info;
            var vllInfo = ImageVerticalLineLengthPixelQuantityBase.Info;
            // Both coordinate infos come from the 3D feature-point namespace, yet they are used to
            // search 2D and 3D points alike.
            var fpiHCVB = FaceImage.FaceImage3DFeaturePoint_2011.FeaturePointHorizontalCoordinateValueBase.Info;
            var fpiInfo = FeaturePointIdentification.Info;
            var fpccInfo = FeaturePointCategoryCode.Info;
            var fpiVCVB = FaceImage.FaceImage3DFeaturePoint_2011.FeaturePointVerticalCoordinateValueBase.Info;
            ValueElement hll = GetElementsByNameAndType<ValueElement>(hllInfo).FirstOrDefault();
            // A missing HLL or VLL leaves null here, and that null is still passed into the
            // coordinate bound comparisons below.
            ValueElement vll = GetElementsByNameAndType<ValueElement>(vllInfo).FirstOrDefault();

            List<FieldTypeElement> ffpList = GetElementsByNameAndType<FieldTypeElement>(ffpInfo1);
            // 3D points are appended to the 2D list, so one loop handles both kinds with the same
            // rules.
            ffpList.AddRange(GetElementsByNameAndType<FieldTypeElement>(ffpInfoEllipboid));
            // The loop runs over a copy made by ToList.
            foreach (var ffp in ffpList.ToList())
            {
                // Null entries are skipped before any child lookup.
                if (ffp == null)
                {
                    continue;
                }
                // Category code and identifier are taken from inside this feature point only, as
                // the first match each.
                ValueElement fpcc = ffp.GetElementsByNameAndType<ValueElement>(fpccInfo, false).FirstOrDefault();
                ValueElement fpi = ffp.GetElementsByNameAndType<ValueElement>(fpiInfo, false).FirstOrDefault();
                // Only the identifier gates the table check. A missing category code is still
                // passed to the comparison as null.
                if(fpi != null)
                {
                    // The if-condition compares FPCC with 1 using mode 0.
                    CondElementValueCompare condFpccEquals = new CondElementValueCompare(fpccInfo, fpcc, 0, 1, true, false);
                    // When the if-condition holds, FPI must appear in either the 2013 eye/nostril
                    // figure or the 2011 ISO/IEC 14496-2 code figure.
                    List<Table<string>> tables = new List<Table<string>> { AnsiPelsalioTables2013.FigureEyeAndNostrilCenterFeaturePoints, AnsiPelsalioTables2011.FigureFeaturePointCodesDefinedInIsoIec14496_2 };
                    // Otherwise FPI must appear in the 2013 anthropometric landmark table.
                    List<Table<string>> tables2 = new List<Table<string>> { AnsiPelsalioTables2013.TableIsoDefinitionsOfAnthropometricLandmarks };
                    CondElementValueMemberOfTables condFpcAmong = new CondElementValueMemberOfTables(fpiInfo, fpi, tables, false);
                    CondElementValueMemberOfTables condFpcAmong2 = new CondElementValueMemberOfTables(fpiInfo, fpi, tables2, false);

                    string testName = fpi.TestNameFormat("ValueDependent");
                    // If-then-else on the identifier element: the category code decides which
                    // table set applies.
                    fpi.Results.Add(ConditionalTests.TestIfThenElse(testName, condFpccEquals, condFpcAmong, condFpcAmong2));
                }

                ValueElement fphc = ffp.GetElementsByNameAndType<ValueElement>(fpiHCVB, false).FirstOrDefault();
                ValueElement fpvc = ffp.GetElementsByNameAndType<ValueElement>(fpiVCVB, false).FirstOrDefault();
                // Each coordinate is tested only when present. A point with only one of the two
                // coordinates gets one result.
                if(fphc != null)
                {
                    // Same pattern as the segment checks: a lower bound of 0, then a -1 comparison
                    // with HLL, grouped with the first flag true.
                    CondElementValueCompare condFphcGEQ=new CondElementValueCompare(fpiHCVB, fphc, 1, 0, true, false);
                    CondElementsValueCompare condFphcVsHll = new CondElementsValueCompare(fpiHCVB, hllInfo, fphc, hll, -1);
                    ConditionGroup condFphc = new ConditionGroup(new List<IConditional> { condFphcGEQ, condFphcVsHll }, true, false, false);
                    string testName = fphc.TestNameFormat("ValueDependent");
                    fphc.Results.Add(ConditionalTests.TestConditional(testName, condFphc));
                }
                if(fpvc != null)
                {
                    // The vertical coordinate follows the same rule, bounded by VLL instead of
                    // HLL.
                    CondElementValueCompare condFpvcGEQ = new CondElementValueCompare(fpiVCVB, fpvc, 1, 0, true, false);
                    CondElementsValueCompare condFpvcVsVll = new CondElementsValueCompare(fpiVCVB, vllInfo, fpvc, vll, -1);
                    ConditionGroup condFpvc = new ConditionGroup(new List<IConditional> { condFpvcGEQ, condFpvcVsVll }, true, false, false);
                    string testName = fpvc.TestNameFormat("ValueDependent");
                    fpvc.Results.Add(ConditionalTests.TestConditional(testName, condFpvc));
                }
            }
        }

        /// <summary>
        /// Adds a record-level if-present-then-IMT rule for each face field listed.
        /// </summary>
        protected override void FaceConditionals()
        {
            // Each of these calls adds nothing when its field is absent.
            AddConditionalFace(Type10_FaceImageBoundingSquare.Info);
            AddConditionalFace(Type10_FaceImageBoundary.Info);
            AddConditionalFace(Type10_FaceImageLightingArtifactsCode.Info);
            AddConditionalFace(Type10_FaceImageSubjectPoseCode.Info);
            AddConditionalFace(Type10_FaceImagePoseOffsetAngleMeasure.Info);
            AddConditionalFace(Type10_FaceImageAcquisitionSource_2013.Info);
            // Image quality is treated here as a face-only field like the others.
            AddConditionalFace(ImageQualityBase.Info); //Quality Score(
            AddConditionalFace(Type10_FaceImage3DPoseAngle.Info);
            AddConditionalFace(Type10_FaceImageDescriptionCode_2011.Info);
            AddConditionalFace(Type10_FaceImageDescriptionText_2011.Info);
            AddConditionalFace(Type10_FaceImageEyeColorAttributeCode.Info);
            AddConditionalFace(Type10_FaceImageHairColorAttributeCode.Info);
            // Feature points use the wider IMT list, so they are also accepted for HEAD, LIP,
            // EXTRAORAL and CONDITION images.
            AddConditionalFaceTypes(Type10_FaceImageFeaturePoint.Info);
            AddConditionalFace(Type10_FaceImageFeaturePointTierCode.Info);
            AddConditionalFace(Type10_FaceImageFeaturePointTierNumeric.Info);
            // 3D feature points get the same wider IMT rule as 2D points.
            AddConditionalFaceTypes(FaceImage.FaceImage3DFeaturePoint_2011.Type10_FaceImage3DFeaturePoint_2011.Info);
            AddConditionalFace(Type10_FaceImageOcclusion.Info);
        }
        /// <summary>
        /// Same shape as AddConditionalFace, but the then-part is membership of IMT in a list of
        /// five categories instead of equality with FACE.
        /// </summary>
        protected void AddConditionalFaceTypes(Xml_Information eleInfo, bool negative = false)
        {
            List<FieldTypeElement> feds = GetElementsByNameAndType<FieldTypeElement>(eleInfo);

            Xml_Information imtInfo = Type10_ImageCategoryCode.Info;
            // Trace: a feature point in a record with IMT "LIP" passes here, while a field checked
            // by AddConditionalFace in the same record fails.
            List<string> faceList = new List<string> {"FACE", "HEAD", "LIP", "EXTRAORAL", "CONDITION"};

            ValueElement imtValue = GetElementsByNameAndType<ValueElement>(imtInfo).FirstOrDefault();
            // negative only changes the last constructor argument. The category list is the same
            // in both cases.
            CondElementValueMemberOf condImageTypeEquals = negative ? new CondElementValueMemberOf(imtInfo, imtValue, faceList, true) : new CondElementValueMemberOf(imtInfo,imtValue,faceList, false);

            // As in AddConditionalFace, nothing is recorded when no element of this kind exists.
            if ((feds == null) || (feds.Count == 0))
            {
                return;
            }

            CondElementPresent condElementPresent = new CondElementPresent(eleInfo, feds, false);

            // Named from the first element's mnemonic, so all occurrences share one record-level
            // result.
            string testName = TestNameFormat(string.Format("Conditional-{0}", feds[0].Mnemonic));
            Result result = ConditionalTests.TestIfThen(testName, condElementPresent, condImageTypeEquals);
            Results.Add(result);
        }
        #endregion
    }
}
