/*
 * Checks a type-12 forensic dental package record read from XML. Refine walks the record's child
 * nodes and wraps each one it knows by qualified name in a typed element object. Nodes it does not
 * know become user-defined or unsupported elements. Test then runs its checks over those parsed
 * elements and appends each outcome to Results. The checks cover mandatory elements, cardinality,
 * per-detail recording dates and several conditional rules that look inside the first
 * ForensicDentalOralDetail container. Test's lookups work on parsed element objects, which this
 * class creates only in Refine, so Refine is expected to run before Test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalHistoryDataDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalStudyToothImprintDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.MouthDataDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.OriginalDentalEncodingSystemInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.ToothDataDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.TransmittallDentalEncodingSystemInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.Type10CrossReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.Type22CrossReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;



namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord
{
    /// <summary>
    /// These XmlInclude attributes name element classes this record can hold, so XmlSerializer
    /// knows the derived types when it writes or reads them through the base element type.
    /// </summary>
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(Type2CrossReferenceIdentificationBase_2013))]
    [XmlInclude(typeof(Type12_Type10CrossReferenceIdentification_2013))]
    [XmlInclude(typeof(Type12_Type22CrossReferenceIdentification_2013))]
    [XmlInclude(typeof(ProcessAnnotationBase_2013))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Type12_ForensicDentalOralDetail))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    public class Type12PackageForensicDentalRecord2013:RecordElement
    {
        /// <summary>
        /// Describes the record's own XML element name and namespace, the same kind of descriptor
        /// each child element class exposes and that Refine compares node names against.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageForensicDentalDataRecord", Xml_Namespace.Melmelin);

        /// <summary>
        /// Record number 12 is handed to the base and, through RecordType, to each child element
        /// constructor that takes a record type.
        /// </summary>
        public static readonly uint RecType = 12;

        /// <summary>
        /// The XML node goes to the base constructor together with the record type; Refine later
        /// iterates the children of RootNode.
        /// </summary>
        public Type12PackageForensicDentalRecord2013(XmlNode root)
            : base(root, RecType)
        {
            // RecordType is assigned here so that Refine can pass it to the element constructors.
            RecordType = RecType;
            // Marks the record category code, the image reference identification and the forensic
            // dental oral detail container as the three required children; all other recognised
            // children are optional for this check.
            MandatoryElements = new List<Xml_Information>() { RecordCategoryCodeBase.Info, ImageReferenceIdentificationBase.Info, Type12_ForensicDentalOralDetail.Info };
        }

        /// <summary>
        /// Sets none of the fields the other constructor sets; XmlSerializer needs a public
        /// parameterless constructor to create instances when deserializing.
        /// </summary>
        public Type12PackageForensicDentalRecord2013()
        {
        }

        public override void Test()
        {
            // The base record checks run first, then this record's own checks.
            base.Test();
            // Mandatory presence and cardinality each add one result.
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());

            // Adds its results directly, one for each detail kind it finds, up to three.
            TestAtLeastOneFields();

            // Each conditional method builds its conditions from the current elements and adds
            // exactly one result.
            AddTestConditionalTdd();
            AddTestConditionalToet();
            AddTestConditionalTtet();
            AddTestConditionalEfr();
            AddTestConditionalEfrData();
            AddTestConditionalHarc();

        }

        public override void Refine()
        {
            // first records that a category code has been seen; second is set only if an image
            // reference follows a category code.
            var first = false;
            var second = false;
            // counter counts recognised nodes and comment nodes seen so far, and is used to decide
            // whether an unknown node directly follows the two leading mandatory items.
            var counter = 0;
            foreach (XmlNode node in RootNode)
            {
                // Every node is counted here, comments included; unknown nodes undo their own
                // count further down.
                counter++;
                //First mandatory item
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                    first = true;
                }
                //Second mandatory item
                else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                    // Copying first, not assigning true, means second is true only when the
                    // category code came before the image reference.
                    second = first;
                }
                else if (node.Name == Type2CrossReferenceIdentificationBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type2CrossReferenceIdentificationBase_2013(node, RecordType));
                }
                else if (node.Name == Type12_Type10CrossReferenceIdentification_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_Type10CrossReferenceIdentification_2013(node));
                }
                else if (node.Name == Type12_Type22CrossReferenceIdentification_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_Type22CrossReferenceIdentification_2013(node));
                }
                else if (node.Name == ProcessAnnotationBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2013(node, RecordType));
                }
                else if (node.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(node, RecordType));
                }
                else if (node.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(node, RecordType));
                }
                else if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999));
                }
                else if (node.Name == Type12_ForensicDentalOralDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_ForensicDentalOralDetail(node));
                }
                else if (node.Name == SharedConstants.CommentId)
                {
                    //ignore
                }
                else
                {
                    // The unknown node removes its own count, so counter now holds only the
                    // recognised and comment nodes before it, and earlier unknown nodes do not add
                    // to it.
                    counter--;
                    // Given children category code, image reference, X, Y, both X and Y reach
                    // counter 2 and become user-defined. A comment before X raises counter to 3
                    // and makes X unsupported, and so does any extra recognised node before it. An
                    // unknown node before the category code fails the first check and is also
                    // unsupported.
                    if (first && second && counter == 2)
                    {
                        Elements.Add(new UserDefinedElement(node, RecordType));
                    }
                    else
                    {
                        Elements.Add(new UnsupportedElement(node, RecordType));
                    }
                }
            }
        }

        /// <summary>
        /// Rule: if tooth data detail elements are present, the original and the transmittal dental
        /// encoding system information must be present as well.
        /// </summary>
        protected void AddTestConditionalTdd()
        {
            var testName = TestNameFormat("Conditional-TDD-ODES-TDES");

            var eletdrInfo = Type12_ToothDataDetail_2013.Info;
            var eleodesInfo = Type12_OriginalDentalEncodingSystemInformation_2013.Info;
            var eletdesInfo = Type12_TransmittalDentalEncodingSystemInformation_2013.Info;
            var containerInfo = Type12_ForensicDentalOralDetail.Info;

            // Only the first oral detail container is examined; when it is missing, every list is
            // null and the conditions below receive null.
            var container = GetElementsByNameAndType<ContainerElement>(containerInfo).FirstOrDefault();
            var list1 = container == null ? null : container.GetElementsByName(eletdrInfo.FullyQualifiedElementName);
            var list2 = container == null ? null : container.GetElementsByName(eleodesInfo.FullyQualifiedElementName);
            var list3 = container == null ? null : container.GetElementsByName(eletdesInfo.FullyQualifiedElementName);

            var condIf = new CondElementPresent(eletdrInfo, list1);

            var condThenList = new CondElementPresent(eleodesInfo, list2);

            var condThen = new CondElementPresent(eletdesInfo, list3);

            // The two presence conditions form one group that serves as the consequent.
            var condThenGrp = new ConditionGroup(new List<IConditional>() { condThenList, condThen });

            Results.Add(ConditionalTests.TestIfThen(testName, condIf, condThenGrp));
        }

        /// <summary>
        /// Checks that the original system name code matches "None" exactly when the tooth data
        /// details carry original system encoding text.
        /// </summary>
        protected void AddTestConditionalToet()
        {
            var testName = TestNameFormat("Conditional-TOET-OSNC");

            var sncInfo = Type12_SystemNameCode_Original_2013.Info;
            var odesInfo = Type12_OriginalDentalEncodingSystemInformation_2013.Info;
            var eletdrInfo = Type12_ToothDataDetail_2013.Info;
            var eletoetInfo = Type12_OriginalSystemEncodingText_2013.Info;
            var containerInfo = Type12_ForensicDentalOralDetail.Info;

            var container = GetElementsByNameAndType<ContainerElement>(containerInfo).FirstOrDefault();
            // The name code is read only from the first original encoding system information
            // element; odes or snc stays null when that element is missing.
            var odes = container == null ? null : container.GetElementsByName(odesInfo.FullyQualifiedElementName).FirstOrDefault();
            var snc = odes == null ? null : odes.GetElementsByNameAndType<ValueElement>(sncInfo).FirstOrDefault();
            var list1 = container == null ? null : container.GetElementsByName(eletdrInfo.FullyQualifiedElementName);

            // The final true flag is passed as is; the Ttet rule builds the same comparison with
            // false.
            var condIf = new CondElementValueStringEquals(sncInfo, snc, "None", true);
            // The Select yields one entry per tooth data detail, either its first encoding text
            // value or null. For example, three details of which only the second has the text give
            // [null, element, null], so the list keeps one slot per detail.
            var condThen = new CondElementPresent(eletoetInfo, (list1 == null ? null : list1.Select(ele => ele.GetElementsByNameAndType<ValueElement>(eletoetInfo).FirstOrDefault()).ToList()));

            Results.Add(ConditionalTests.TestIfAndOnlyIf(testName, condIf, condThen));
        }

        /// <summary>
        /// A biconditional whose left side groups the name-code comparison with the presence of
        /// transmittal encoding system information, and whose right side is transmitted tooth
        /// encoding text in the tooth details.
        /// </summary>
        protected void AddTestConditionalTtet()
        {
            var testName = TestNameFormat("Conditional-TTET-OSNC-TDES");

            var sncInfo = Type12_SystemNameCode_Original_2013.Info;
            var odesInfo = Type12_OriginalDentalEncodingSystemInformation_2013.Info;
            var eletdrInfo = Type12_ToothDataDetail_2013.Info;
            var eletdesInfo = Type12_TransmittalDentalEncodingSystemInformation_2013.Info;
            var eletteInfo = Type12_TransmittedToothEncodingText_2013.Info;
            var containerInfo = Type12_ForensicDentalOralDetail.Info;

            var container = GetElementsByNameAndType<ContainerElement>(containerInfo).FirstOrDefault();
            var odes = container == null ? null : container.GetElementsByName(odesInfo.FullyQualifiedElementName).FirstOrDefault();
            var snc = odes == null ? null : odes.GetElementsByNameAndType<ValueElement>(sncInfo).FirstOrDefault();
            var list1 = container == null ? null : container.GetElementsByName(eletdrInfo.FullyQualifiedElementName);
            var list2 = container == null ? null : container.GetElementsByName(eletdesInfo.FullyQualifiedElementName);

            // Same comparison against "None" as in the Toet rule, but with the flag set to false.
            var condIf = new CondElementValueStringEquals(sncInfo, snc, "None", false);

            // The trailing true is passed to CondElementPresent as given, as it is for condAnd
            // below.
            var condThenList = new CondElementPresent(eletdesInfo, list2, true);

            var condThen = new ConditionGroup(new List<IConditional>() { condIf, condThenList });

            // As in the Toet rule, the list holds one entry per tooth data detail, with null for a
            // detail that lacks the transmitted text.
            var condAnd = new CondElementPresent(eletteInfo, (list1 == null ? null : list1.Select(ele => ele.GetElementsByNameAndType<ValueElement>(eletteInfo).FirstOrDefault()).ToList()), true);

            Results.Add(ConditionalTests.TestIfAndOnlyIf(testName, condThen, condAnd));
        }

        protected void AddTestConditionalEfr()
        {
            var testName = TestNameFormat("Conditional-EFR-HARC");

            var sefrtxtInfo = SourceExternalFileReferenceTextBase_2013.Info;
            var elendhdData = Type12_DentalHistoryDataDetail_2013.Info;
            var elenceInfo = Type12_DentalHistoryADAReferenceCode_2013.Info;
            var containerInfo = Type12_ForensicDentalOralDetail.Info;

            var container = GetElementsByNameAndType<ContainerElement>(containerInfo).FirstOrDefault();
            // The file reference texts are looked up directly under the container.
            var list1 = (container == null
                             ? null
                             : container.GetElementsByNameAndType<FieldTypeElement>(sefrtxtInfo));
            // Only the first dental history data detail is consulted; list2 stays null when none
            // exists.
            var ele1 = (container == null
                            ? null
                            : container.GetElementsByNameAndType<FieldTypeElement>(elendhdData).FirstOrDefault());

            var list2 = (ele1 == null ? null : ele1.GetElementsByNameAndType<ValueElement>(elenceInfo));

            var condIf = new CondElementPresent(sefrtxtInfo, list1);
            var condThen = new CondElementValueCompareString(elenceInfo, list2, "8.1.3.10",true);

            Results.Add(ConditionalTests.TestIfThen(testName, condIf, condThen));
        }

        protected void AddTestConditionalHarc()
        {
            var testName = TestNameFormat("Conditional-HARC-Chart");

            var sefrtxtInfo = SourceExternalFileReferenceTextBase_2013.Info;
            var elendhdData = Type12_DentalHistoryDataDetail_2013.Info;
            var elenceInfo = Type12_DentalHistoryADAReferenceCode_2013.Info;
            var binaryInfo = BinaryBase64ObjectBase.Info;
            var containerInfo = Type12_ForensicDentalOralDetail.Info;

            var container = GetElementsByNameAndType<ContainerElement>(containerInfo).FirstOrDefault();
            var fileRefList = (container == null
                             ? null
                             : container.GetElementsByNameAndType<FieldTypeElement>(sefrtxtInfo));
            // The binary objects are taken from this record itself, not from the container,
            // because Refine adds BinaryBase64ObjectBase at record level.
            var list1 = (this.GetElementsByNameAndType<FieldTypeElement>(binaryInfo));
            var ele1 = (container == null
                            ? null
                            : container.GetElementsByNameAndType<FieldTypeElement>(elendhdData).FirstOrDefault());

            var list2 = (ele1 == null ? null : ele1.GetElementsByNameAndType<ValueElement>(elenceInfo));

            var condIf = new CondElementPresent(sefrtxtInfo, fileRefList);
            var condThenItem = new CondElementPresent(binaryInfo, list1);
            var condThenGrp = new ConditionGroup(new List<IConditional>() { condIf, condThenItem });
            var condThen = new CondElementValueCompareString(elenceInfo, list2, "8.1.3.10", true);

            // The reference code comparison is passed as the antecedent and the file reference and
            // binary group as the consequent, the opposite of their places in the Efr rule.
            Results.Add(ConditionalTests.TestIfThen(testName, condThen, condThenGrp));
        }

        /// <summary>
        /// Relates analog or digital external file reference text in the container to the
        /// record-level binary object.
        /// </summary>
        protected void AddTestConditionalEfrData()
        {
            var testName = TestNameFormat("Conditional-EFR-DATA");

            var sefratxtInfo = Type12_SourceExternalAnalogFileReferenceText_2013.Info;
            var sefdtxtInfo = Type12_SourceExternalDigitalFileReferenceText_2013.Info;
            var BinaryInfo = BinaryBase64ObjectBase.Info;
            var containerInfo = Type12_ForensicDentalOralDetail.Info;

            var container = GetElementsByNameAndType<ContainerElement>(containerInfo).FirstOrDefault();
            var list1 = (container == null
                             ? null
                             : container.GetElementsByNameAndType<FieldTypeElement>(sefratxtInfo));
            var list2 = (container == null
                            ? null
                            : container.GetElementsByNameAndType<FieldTypeElement>(sefdtxtInfo));

            // The binary object list comes from the record, matching where Refine places
            // BinaryBase64ObjectBase.
            var list3 = this.GetElementsByNameAndType<FieldTypeElement>(BinaryInfo);

            var condIf = new CondElementPresent(sefratxtInfo, list1);
            var condIfAlt = new CondElementPresent(sefdtxtInfo, list2);

            // Analog and digital reference presence are grouped together as the antecedent.
            var condIfThenGrp = new ConditionGroup(new List<IConditional>() { condIf, condIfAlt });

            var condThen = new CondElementPresent(BinaryInfo, list3,true);

            Results.Add(ConditionalTests.TestIfThen(testName, condIfThenGrp, condThen));
        }

        /// <summary>
        /// For each of the tooth, mouth and dental study detail kinds, requires that at least one
        /// instance carries its recording date. A kind whose list is null adds no result.
        /// </summary>
        public void TestAtLeastOneFields()
        {
            var eledr = Type12_ToothDataDetail_2013.Info;
            var infoTdr = Type12_ToothDataRecordingDate_2013.Info;
            var elemdr = Type12_MouthDataDetail_2013.Info;
            var infoMdr = Type12_MouthDataRecordingDate_2013.Info;
            var elesdr = Type12_DentalStudyToothImprintDetail_2013.Info;
            var infoSdr = Type12_DentalStudyRecordingDate_2013.Info;

            // The extra true argument is passed to each of the three lookups as given.
            var list1Tdr = this.GetElementsByNameAndType<FieldTypeElement>(eledr, true);
            var list2Mdr = this.GetElementsByNameAndType<FieldTypeElement>(elemdr, true);
            var list3Sdr = this.GetElementsByNameAndType<FieldTypeElement>(elesdr, true);

            if (list1Tdr != null)
            {
                var testName1 = TestNameFormat("Cardinality-TDD-TDR", SharedConstants.Niem);
                var resultMessage1 = string.Format("At least one instance of <{0}> must contain <{1}>.",
                    eledr.FullyQualifiedElementName, infoTdr.FullyQualifiedElementName);
                // PASS as soon as any detail has a first date value element. For example, two
                // tooth details where only one holds a date pass. An empty but non-null list makes
                // Any false and gives FAIL.
                var x1 = list1Tdr.Any(ele => (ele.GetElementsByNameAndType<ValueElement>(infoTdr).FirstOrDefault()) != null) ? eResult.PASS : eResult.FAIL;
                // Failures are reported at REQUIREMENT level, with the message naming both the
                // detail element and the date element.
                Results.Add(new Result(eLevel.REQUIREMENT, testName1, x1, resultMessage1));
            }
            if (list2Mdr != null)
            {
                var testName2 = TestNameFormat("Cardinality-MDD-MDR", SharedConstants.Niem);
                var resultMessage2 = string.Format("At least one instance of <{0}> must contain <{1}>.",
                    elemdr.FullyQualifiedElementName, infoMdr.FullyQualifiedElementName);
                // Same test for mouth data details and their recording date.
                var x2 = list2Mdr.Any(ele => (ele.GetElementsByNameAndType<ValueElement>(infoMdr).FirstOrDefault()) != null) ? eResult.PASS : eResult.FAIL;
                Results.Add(new Result(eLevel.REQUIREMENT, testName2, x2, resultMessage2));
            }
            if (list3Sdr != null)
            {
                var testName3 = TestNameFormat("Cardinality-DTSI-SDR", SharedConstants.Niem);
                var resultMessage3 = string.Format("At least one instance of <{0}> must contain <{1}>.", elesdr.FullyQualifiedElementName, infoSdr.FullyQualifiedElementName);
                // Same test for dental study tooth imprint details and their recording date.
                var x3 = list3Sdr.Any(ele => (ele.GetElementsByNameAndType<ValueElement>(infoSdr).FirstOrDefault()) != null) ? eResult.PASS : eResult.FAIL;
                Results.Add(new Result(eLevel.REQUIREMENT, testName3, x3, resultMessage3));
            }

        }

    }
}
