/*
 * Checks and builds a type 12 package forensic dental data record from its NIEM XML form. The
 * constructor that takes an XElement stores the record type and names three mandatory children.
 * Refine then walks the root's direct children once and wraps each in a typed element object,
 * falling back to user-defined or unsupported wrappers. Test adds the base results, the
 * mandatory-element and cardinality results, three recording-date checks and six conditional
 * rules. Each conditional rule looks in the first forensic dental oral detail container and passes
 * what it finds, or null when that container is absent, to condition objects evaluated by
 * ConditionalTests.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalHistoryDataDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalStudyToothImprintDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.MouthDataDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.OriginalDentalEncodingSystemInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ToothDataDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.TransmittallDentalEncodingSystemInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.Type22CrossReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.Type10CrossReferenceIdentification;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12
{
    /// <summary>
    /// XmlInclude registers each listed type with XmlSerializer, so an instance of that type can be
    /// written and read where only a base type is declared.
    /// </summary>
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(Type2CrossReferenceIdentificationBase_2013))]
    [XmlInclude(typeof(Type12_Type10CrossReferenceIdentification_2013))]
    [XmlInclude(typeof(Type12_Type22CrossReferenceIdentification_2013))]
    [XmlInclude(typeof(ProcessAnnotationBase_2013))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(Type12_ForensicDentalOralDetail))]
    public class Type12PackageForensicDentalRecord2013 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes.RecordElement
    {
        /// <summary>
        /// Element name and namespace of this record; the child classes expose the same kind of
        /// Info, and Refine and Test match elements by comparing its FullyQualifiedElementName.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageForensicDentalDataRecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// Record type number, stored in RecordType and passed to most child element constructors
        /// in Refine.
        /// </summary>
        public static readonly UInt32 RecType = 12;

        /// <summary>
        /// Passes the root and the type to the base, then sets RecordType here as well.
        /// </summary>
        public Type12PackageForensicDentalRecord2013(XElement root) : base(root, RecType)
        {
            RecordType = RecType;
            // The three children this record declares mandatory: the record category code, the
            // image reference identification and the forensic dental oral detail container.
            MandatoryElements = new List<Xml_Information>()
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info,
                Type12_ForensicDentalOralDetail.Info,
            };

        }

        /// <summary>
        /// Does not set RecordType or MandatoryElements itself; XmlSerializer needs a public
        /// parameterless constructor to create instances.
        /// </summary>
        public Type12PackageForensicDentalRecord2013()
        {
        }

        /// <summary>
        /// Wraps each direct child of RootNode in the order it appears and appends it to Elements;
        /// children whose name equals SharedConstants.CommentId get no wrapper.
        /// </summary>
        public override void Refine()
        {
            // Set once a record category code child has been wrapped, and never cleared
            // afterwards.
            bool hasRecordCategoryCode = false;
            // Copies hasRecordCategoryCode when an image reference is met, so it is true only if a
            // category code came earlier; a later image reference with no category code before it
            // sets it back to false.
            bool hasImageReferenceIdentification = false;
            // Counts recognized and comment children seen so far; unrecognized children are not
            // counted.
            int prevCount = 0;
            foreach (XElement xEle in RootNode.Elements())
            {
                // Counted before the match; only the unrecognized branch takes the increment back.
                prevCount++;

                if (xEle.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    // Each wrapper receives the XML node, and most of them also receive the record
                    // type.
                    Elements.Add(new RecordCategoryCodeBase(xEle, RecordType));
                    hasRecordCategoryCode = true;
                }
                else if (xEle.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(xEle, RecordType));
                    // With children in the order image reference, category code, this stays false
                    // even though both are present.
                    hasImageReferenceIdentification = hasRecordCategoryCode;
                }
                else if (xEle.FullyQualifiedName() == Type2CrossReferenceIdentificationBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type2CrossReferenceIdentificationBase_2013(xEle, RecordType));
                }
                else if (xEle.FullyQualifiedName() == Type12_Type10CrossReferenceIdentification_2013.Info.FullyQualifiedElementName)
                {
                    // The type 10 and type 22 cross-reference wrappers and the dental detail
                    // container are built from the node alone, without the record type.
                    Elements.Add(new Type12_Type10CrossReferenceIdentification_2013(xEle));
                }
                else if (xEle.FullyQualifiedName() == Type12_Type22CrossReferenceIdentification_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_Type22CrossReferenceIdentification_2013(xEle));
                }
                else if (xEle.FullyQualifiedName() == ProcessAnnotationBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2013(xEle, RecordType));
                }
                else if (xEle.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(xEle, RecordType));
                }
                else if (xEle.FullyQualifiedName() == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(xEle, RecordType));
                }
                else if (xEle.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new BinaryBase64ObjectBase(xEle, RecordType, 999));
                }
                else if (xEle.FullyQualifiedName() == Type12_ForensicDentalOralDetail.Info.FullyQualifiedElementName)
                {
                    // The forensic dental oral detail container, which the conditional tests
                    // search for nested details.
                    Elements.Add(new Type12_ForensicDentalOralDetail(xEle));
                }
                else if (xEle.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // After undoing its own increment, prevCount is the number of recognized or
                    // comment children before this one.
                    prevCount--;
                    // Example: with children category code, image reference, X, Y, the value at X
                    // is 3 and then 2, so X is user-defined; Y also sees 2 because X was not
                    // counted, so Y is user-defined too. With category code, comment, image
                    // reference, X, the value is 3, so X is unsupported.
                    if (hasRecordCategoryCode && hasImageReferenceIdentification != false && prevCount == 2)
                    {
                        Elements.Add(new UserDefinedElement(xEle, RecordType));
                    }
                    else
                    {
                        // Any other unrecognized child, including one after a different count or a
                        // missing category code and image reference pair, is wrapped as
                        // unsupported.
                        Elements.Add(new UnsupportedElement(xEle, RecordType));
                    }
                }

            }
        }

        /// <summary>
        /// Appends results in a fixed order: base results, mandatory presence, cardinality,
        /// recording-date checks, then the six conditional rules.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());

            // Adds its own results instead of returning one, and adds nothing for a detail group
            // whose lookup returns null.
            TestAtLeastOneFields();

            // The conditional rules run in this order: tooth detail, original encoding text,
            // transmitted encoding text, external file reference, file reference data, chart code.
            AddTestConditionalTdd();
            AddTestConditionalToet();
            AddTestConditionalTtet();
            AddTestConditionalEfr();
            AddTestConditionalEfrData();
            AddTestConditionalHarc();
        }
        /// <summary>
        /// For the tooth, mouth and dental study detail groups, adds one L1 result per group,
        /// requiring that at least one instance of the group holds its recording-date value
        /// element.
        /// </summary>
        public void TestAtLeastOneFields()
        {
            //ToothDataDetail
            Xml_Information infoTdd = Type12_ToothDataDetail_2013.Info;
            // Recording-date child looked for inside each tooth data detail.
            Xml_Information infoTdr = Type12_ToothDataRecordingDate_2013.Info;

            //MouthDataDetail
            Xml_Information infoMdd = Type12_MouthDataDetail_2013.Info;
            Xml_Information infoMdr = Type12_MouthDataRecordingDate_2013.Info;

            //DentalStudyToothImprintDetail
            Xml_Information infoDts = Type12_DentalStudyToothImprintDetail_2013.Info;
            Xml_Information infoSdr = Type12_DentalStudyRecordingDate_2013.Info;

            // All instances of each detail group found by name and type; the meaning of the true
            // flag belongs to the base lookup.
            List<FieldTypeElement> elesTdd = GetElementsByNameAndType<FieldTypeElement>(infoTdd, true);
            List<FieldTypeElement> elesMdd = GetElementsByNameAndType<FieldTypeElement>(infoMdd, true);
            List<FieldTypeElement> elesDts = GetElementsByNameAndType<FieldTypeElement>(infoDts, true);

            //Must be atleast one ToothDataDetail with RecordingDate.
            if (elesTdd != null)
            {
                // Test names are built from a fixed tag and the Niem constant, so each group
                // reports under a stable name.
                string testName = TestNameFormat("Cardinality-TDD-TDR", SharedConstants.Niem);
                string msg = string.Format("At least one instance of <{0}> must contain <{1}>."
                                            , infoTdd.FullyQualifiedElementName
                                            , infoTdr.FullyQualifiedElementName);

                // Ok if any tooth detail has at least one recording-date value element. An empty
                // list makes Any false, so Error: zero tooth details fail, while a null list skips
                // the check.
                eResult result = elesTdd.ToList().Any(ele => ele.GetElementsByNameAndType<Classes.Niem.ElementTypes.ValueElement>(infoTdr).FirstOrDefault() != null)
                                    ? eResult.Ok : eResult.Error;

                // Every failure here is reported at level L1.
                Results.Add(new Result(eLevel.L1, testName, result, msg));
            }

            //Must be atleast one MouthDataDetail with RecordingDate.
            if (elesMdd != null)
            {
                string testName = TestNameFormat("Cardinality-MDD-MDR", SharedConstants.Niem);
                string msg = string.Format("At least one instance of <{0}> must contain <{1}>."
                                            , infoMdd.FullyQualifiedElementName
                                            , infoMdr.FullyQualifiedElementName);

                // Same rule for mouth data details and their mouth recording date.
                eResult result = elesMdd.ToList().Any(ele => ele.GetElementsByNameAndType<Classes.Niem.ElementTypes.ValueElement>(infoMdr).FirstOrDefault() != null)
                                    ? eResult.Ok : eResult.Error;

                Results.Add(new Result(eLevel.L1, testName, result, msg));
            }

            //Must be atleast one DentalStudyToothImprintDetai with RecordingDate.
            if (elesDts != null)
            {
                string testName = TestNameFormat("Cardinality-DTSI-SDR", SharedConstants.Niem);
                string msg = string.Format("At least one instance of <{0}> must contain <{1}>."
                                            , infoDts.FullyQualifiedElementName
                                            , infoSdr.FullyQualifiedElementName);

                // Same rule for dental study tooth imprint details and their study recording date.
                eResult result = elesDts.ToList().Any(ele => ele.GetElementsByNameAndType<Classes.Niem.ElementTypes.ValueElement>(infoSdr).FirstOrDefault() != null)
                                    ? eResult.Ok : eResult.Error;

                Results.Add(new Result(eLevel.L1, testName, result, msg));
            }
        }

        protected void AddTestConditionalEfr()
        {
            string testName = TestNameFormat("Conditional-EFR-HARC", null);
            Xml_Information infoSefrCode = SourceExternalFileReferenceTextBase_2013.Info;
            Xml_Information infoDhdd = Type12_DentalHistoryDataDetail_2013.Info;
            Xml_Information inforDrc = Type12_DentalHistoryADAReferenceCode_2013.Info;

            Xml_Information infoForensicDental = Type12_ForensicDentalOralDetail.Info;

            // Only the first forensic dental oral detail container is searched; with no container
            // every lookup below becomes null.
            ContainerElement eleForensicDental = GetElementsByNameAndType<ContainerElement>(infoForensicDental).FirstOrDefault();
            List<FieldTypeElement> elesSefrCode = (eleForensicDental == null) ? null
                                    : eleForensicDental.GetElementsByNameAndType<FieldTypeElement>(infoSefrCode);
            // Only the first dental history data detail is used, so reference codes in later ones
            // are not compared.
            FieldTypeElement eleDhdd = (eleForensicDental == null) ? null
                                    : eleForensicDental.GetElementsByNameAndType<FieldTypeElement>(infoDhdd).FirstOrDefault();
            // A missing history detail yields a null list rather than an exception; the condition
            // object decides how null is judged.
            List<ValueElement> edesDrc = (eleDhdd == null) ? null
                                    : eleDhdd.GetElementsByNameAndType<ValueElement>(inforDrc);

            CondElementPresent condEleSefrPresent = new CondElementPresent(infoSefrCode, elesSefrCode, false);
            // The true and false arguments are interpreted by CondElementValueCompareString.
            CondElementValueCompareString condDrcCode = new CondElementValueCompareString(inforDrc, edesDrc, "8.1.3.10", true, false);

            // TestIfThen takes the first condition as the premise and the second as the
            // consequence.
            Results.Add(ConditionalTests.TestIfThen(testName, condEleSefrPresent, condDrcCode));
        }

        /// <summary>
        /// If the analog and digital external file reference texts satisfy the grouped presence
        /// conditions, then the binary base64 image data must satisfy its presence condition.
        /// </summary>
        protected void AddTestConditionalEfrData()
        {
            string testName = TestNameFormat("Conditional-EFR-DATA", null);
            Xml_Information infoSeafrId = Type12_SourceExternalAnalogFileReferenceText_2013.Info;
            Xml_Information infoSefrId = Type12_SourceExternalDigitalFileReferenceText_2013.Info;
            Xml_Information infoImageData = BinaryBase64ObjectBase.Info;

            Xml_Information infoForensicDental = Type12_ForensicDentalOralDetail.Info;

            ContainerElement eleForensicDental = GetElementsByNameAndType<ContainerElement>(infoForensicDental).FirstOrDefault();
            List<FieldTypeElement> elesSeafrId = (eleForensicDental == null) ? null
                                    : eleForensicDental.GetElementsByNameAndType<FieldTypeElement>(infoSeafrId);
            List<FieldTypeElement> elesSefrId = (eleForensicDental == null) ? null
                                    : eleForensicDental.GetElementsByNameAndType<FieldTypeElement>(infoSefrId);
            // Image data is looked up among the record's own elements, not inside the dental
            // detail container.
            List<FieldTypeElement> elesImageData = GetElementsByNameAndType<FieldTypeElement>(infoImageData);

            CondElementPresent condEleSeafrIdPresent = new CondElementPresent(infoSeafrId, elesSeafrId, false);
            CondElementPresent condEleSefrIdPresent = new CondElementPresent(infoSefrId, elesSefrId, false);
            // How the two presence conditions combine is decided by ConditionGroup.
            ConditionGroup condIdsDa = new ConditionGroup( new List<IConditional> { condEleSeafrIdPresent, condEleSefrIdPresent });
            // Passes true where the matching condition in AddTestConditionalHarc passes false for
            // the same image data.
            CondElementPresent condImageData = new CondElementPresent(infoImageData, elesImageData, true);

            // Premise is the group of file references; consequence is the image data.
            Results.Add(ConditionalTests.TestIfThen(testName, condIdsDa, condImageData));
        }
        protected void AddTestConditionalHarc()
        {
            string testName = TestNameFormat("Conditional-HARC-Chart", null);
            Xml_Information infoSefrCode = SourceExternalFileReferenceTextBase_2013.Info;
            Xml_Information infoDhdd = Type12_DentalHistoryDataDetail_2013.Info;
            Xml_Information inforDrc = Type12_DentalHistoryADAReferenceCode_2013.Info;
            Xml_Information infoImageData = BinaryBase64ObjectBase.Info; 

            Xml_Information infoForensicDental = Type12_ForensicDentalOralDetail.Info;

            ContainerElement eleForensicDental = GetElementsByNameAndType<ContainerElement>(infoForensicDental).FirstOrDefault();
            List<FieldTypeElement> elesSefrCode = (eleForensicDental == null) ? null
                                    : eleForensicDental.GetElementsByNameAndType<FieldTypeElement>(infoSefrCode);
            // As in AddTestConditionalEfrData, image data is taken from the record level.
            List<FieldTypeElement> elesImageData = GetElementsByNameAndType<FieldTypeElement>(infoImageData);
            FieldTypeElement eleDhdd = (eleForensicDental == null) ? null
                                    : eleForensicDental.GetElementsByNameAndType<FieldTypeElement>(infoDhdd).FirstOrDefault();
            List<ValueElement> elesDrc = (eleDhdd == null) ? null
                                    : eleDhdd.GetElementsByNameAndType<ValueElement>(inforDrc);

            CondElementPresent condEleSefrCodePresent = new CondElementPresent(infoSefrCode, elesSefrCode, false);
            CondElementPresent condImageData = new CondElementPresent(infoImageData, elesImageData, false);
            // Groups the file reference code and the image data into one consequence.
            ConditionGroup condSefrCodeImageData = new ConditionGroup( new List<IConditional> { condEleSefrCodePresent, condImageData });

            CondElementValueCompareString condDrcCode = new CondElementValueCompareString(inforDrc, elesDrc, "8.1.3.10", true, false);

            // The code comparison is the premise here, the opposite role from
            // AddTestConditionalEfr.
            Results.Add(ConditionalTests.TestIfThen(testName, condDrcCode, condSefrCodeImageData));
        }
        /// <summary>
        /// If a tooth data detail is present in the container, then the original and the
        /// transmittal dental encoding system information must satisfy the grouped presence
        /// conditions.
        /// </summary>
        protected void AddTestConditionalTdd()
        {
            string testName = TestNameFormat("Conditional-TDD-ODES-TDES", null);
            Xml_Information infoTdd = Type12_ToothDataDetail_2013.Info;
            Xml_Information infoOden = Type12_OriginalDentalEncodingSystemInformation_2013.Info;
            Xml_Information infoTden = Type12_TransmittalDentalEncodingSystemInformation_2013.Info;

            Xml_Information infoForensicDental = Type12_ForensicDentalOralDetail.Info;

            ContainerElement eleForensicDental = GetElementsByNameAndType<ContainerElement>(infoForensicDental).FirstOrDefault();
            // Looks up by full element name only, with no type filter, so any wrapper with that
            // name counts.
            List<Element> edeTdd = (eleForensicDental == null) ? null 
                                    : eleForensicDental.GetElementsByName(infoTdd.FullyQualifiedElementName);
            List<Element> edeOden = (eleForensicDental == null) ? null 
                                    : eleForensicDental.GetElementsByName(infoOden.FullyQualifiedElementName);
            List<Element> edeTden = (eleForensicDental == null) ? null
                                    : eleForensicDental.GetElementsByName(infoTden.FullyQualifiedElementName);

            CondElementPresent condEleTdd = new CondElementPresent(infoTdd, edeTdd, false);
            CondElementPresent condEleOden = new CondElementPresent(infoOden, edeOden, false);
            CondElementPresent condEleTden = new CondElementPresent(infoTden, edeTden, false);

            ConditionGroup condOdenTden = new ConditionGroup(new List<IConditional> { condEleOden, condEleTden });

            // Premise is the tooth detail; consequence is the encoding system group.
            Results.Add(ConditionalTests.TestIfThen(testName, condEleTdd, condOdenTden));
        }
        /// <summary>
        /// Ties the original system name code, compared to "None", to the original encoding text
        /// inside the tooth data details; TestIfAndOnlyIf makes the rule hold in both directions.
        /// </summary>
        protected void AddTestConditionalToet()
        {
            string testName = TestNameFormat("Conditional-TOET-OSNC", null);
            Xml_Information infoOsnc = Type12_SystemNameCode_Original_2013.Info;
            Xml_Information infoOden = Type12_OriginalDentalEncodingSystemInformation_2013.Info;
            Xml_Information infoTdd = Type12_ToothDataDetail_2013.Info;
            Xml_Information infoToetInfo = Type12_OriginalSystemEncodingText_2013.Info;

            Xml_Information infoForensicDental = Type12_ForensicDentalOralDetail.Info;

            ContainerElement edeForensicDental = GetElementsByNameAndType<ContainerElement>(infoForensicDental).FirstOrDefault();
            // Only the first original encoding system information element is read, and only its
            // first system name code.
            Element ede = (edeForensicDental == null) ? null
                        : edeForensicDental.GetElementsByName(infoOden.FullyQualifiedElementName).FirstOrDefault();
            ValueElement eleOsnc = (ede == null) ? null
                        : ede.GetElementsByNameAndType<ValueElement>(infoOsnc).FirstOrDefault();
            List<Element> edeTdd = (edeForensicDental == null) ? null
                                    : edeForensicDental.GetElementsByName(infoTdd.FullyQualifiedElementName);

            // This constructor takes a single value element, not a list; a missing code arrives as
            // null.
            CondElementValueCompareString condOsnc = new CondElementValueCompareString(infoOsnc, eleOsnc, "None", true);
            // One entry per tooth data detail, each being its first original encoding text or null
            // if it has none; for example, three tooth details where only one has the text give a
            // list of three with two nulls.
            List<ValueElement> eleTdd = (edeTdd == null) ? null 
                                        : edeTdd.Select(ele => ele.GetElementsByNameAndType<ValueElement>(infoToetInfo).FirstOrDefault()).ToList();
            // The presence condition receives those per-detail entries, nulls included.
            CondElementPresent condTdd = new CondElementPresent(infoToetInfo, eleTdd, false);

            // Result is the biconditional of the code comparison and the encoding text presence.
            Results.Add(ConditionalTests.TestIfAndOnlyIf(testName, condOsnc, condTdd));
        }
        /// <summary>
        /// Same shape as AddTestConditionalToet, but the premise groups the "None" comparison with
        /// transmittal system presence, and the consequence is the transmitted tooth encoding text
        /// in each tooth detail.
        /// </summary>
        protected void AddTestConditionalTtet()
        {
            string testName = TestNameFormat("Conditional-TTET-OSNC-TDES", null);
            Xml_Information infoOsnc = Type12_SystemNameCode_Original_2013.Info;
            Xml_Information infoOden = Type12_OriginalDentalEncodingSystemInformation_2013.Info;
            Xml_Information infoTdd = Type12_ToothDataDetail_2013.Info;
            Xml_Information infoTden = Type12_TransmittalDentalEncodingSystemInformation_2013.Info;
            Xml_Information infoTtetInfo = Type12_TransmittedToothEncodingText_2013.Info;

            Xml_Information infoForensicDental = Type12_ForensicDentalOralDetail.Info;

            ContainerElement edeForensicDental = GetElementsByNameAndType<ContainerElement>(infoForensicDental).FirstOrDefault();
            Element ede = (edeForensicDental == null) ? null
                        : edeForensicDental.GetElementsByName(infoOden.FullyQualifiedElementName).FirstOrDefault();
            ValueElement eleOsnc = (ede == null) ? null
                        : ede.GetElementsByNameAndType<ValueElement>(infoOsnc).FirstOrDefault();
            List<Element> edeTdd = (edeForensicDental == null) ? null
                                    : edeForensicDental.GetElementsByName(infoTdd.FullyQualifiedElementName);
            List<Element> elesTden = (edeForensicDental == null) ? null
                                    : edeForensicDental.GetElementsByName(infoTden.FullyQualifiedElementName);

            // Same code and value as in AddTestConditionalToet, but passes false where that method
            // passes true.
            CondElementValueCompareString condOsncNone = new CondElementValueCompareString(infoOsnc, eleOsnc, "None", false);
            // Transmittal encoding system elements come from the container, not from inside the
            // tooth details.
            CondElementPresent condTdenPresent = new CondElementPresent(infoTden, elesTden, true);
            ConditionGroup condEleOsncTden = new ConditionGroup(new List<IConditional> { condOsncNone, condTdenPresent });

            // Again one entry per tooth detail, null where a detail has no transmitted encoding
            // text.
            List<ValueElement> eleTdd = (edeTdd == null) ? null
                                        : edeTdd.Select(ele => ele.GetElementsByNameAndType<ValueElement>(infoTtetInfo).FirstOrDefault()).ToList();
            CondElementPresent condTdd = new CondElementPresent(infoTtetInfo, eleTdd, true);

            // Both sides are checked in both directions: the grouped condition holds exactly when
            // the transmitted text condition holds.
            Results.Add(ConditionalTests.TestIfAndOnlyIf(testName, condEleOsncTden, condTdd));
        }
    }
}
