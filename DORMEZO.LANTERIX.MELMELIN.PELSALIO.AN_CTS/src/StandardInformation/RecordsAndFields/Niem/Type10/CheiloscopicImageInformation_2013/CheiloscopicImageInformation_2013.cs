/*
 * Wraps one XML field element (field 49, mnemonic "CID"), turns its children into typed element
 * objects and then checks them against value rules. The constructor sets the field's number,
 * mnemonic and 0..1 cardinality, then calls Refine. Refine matches each child's fully qualified
 * name against the static Info of the known child types and adds the matching wrapper to Elements.
 * Unknown children that are not comments become an UndefinedElement. Test later reads Elements: it
 * runs the base tests, then two value-dependent tests and four conditional tests, adding each
 * Result to Results, so it sees only what Refine built.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using System.Xml.Serialization;
using System.Xml.Linq;
using SharedData = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using ValueElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes.ValueElement;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013
{
    // XmlSerializer only handles a derived type met through a base-typed reference when that type
    // is listed in XmlInclude, so a child type added to Refine needs its own entry here as well.
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintHeight_2013.LipPrintHeight_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintCharacterizationText_2013.LipPrintCharacterizationText_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintWidth_2013.LipPrintWidth_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintComparisonDescriptiveText_2013.LipPrintComparisonDescriptiveText_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.PhiltrumWidth_2013.PhiltrumWidth_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.PhiltrumHeight_2013.PhiltrumHeight_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.UpperLipCharacterizationCodeList_2013.UpperLipCharacterizationCodeList_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LowerLipCharacterizationCodeList_2013.LowerLipCharacterizationCodeList_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintDescriptiveText_2013.LipPrintDescriptiveText_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintSurfaceText_2013.LipPrintSurfaceText_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintMediumCode_2013.LipPrintMediumCode_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintMediumText_2013.LipPrintMediumText_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.PersonFacialHairText_2013.PersonFacialHairText_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPositionTensionDescriptiveText_2013.LipPositionTensionDescriptiveText_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintPathologiesPeculiaritiesText_2013.LipPrintPathologiesPeculiaritiesText_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipContactLineDescriptorCode_2013.LipContactLineDescriptorCode_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintPathologiesPeculiaritiesCodeList_2013.LipPrintPathologiesPeculiaritiesCodeList_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintSurfaceCodeList_2013.LipPrintSurfaceCodeList_2013))]
    

    public class CheiloscopicImageInformation_2013 : FieldTypeElement
    {
        // Name and namespace pair that identifies this field in XML; Refine hands it to
        // UndefinedElement so unrecognized children carry this field's identity.
        public static readonly Xml_Information Info =
            new Xml_Information("CheiloscopicImageInformation", Xml_Namespace.Biom);


        // XmlSerializer needs a public parameterless constructor; an instance built this way does
        // not set the field metadata and does not call Refine, so its Elements are not filled from
        // XML.
        public CheiloscopicImageInformation_2013() { }

        // Builds the field from its XML node and record type; the metadata is set before Refine so
        // it is already in place when children are added.
        public CheiloscopicImageInformation_2013(XElement root, UInt32 recType) : base(root, recType)
        {
            // The number and mnemonic identify this field among the record's fields; a cardinality
            // of 0 to 1 makes the field optional and allows at most one occurrence.
            FieldNumber = 49;
            Mnemonic = "CID";
            CardinalityMin = 0;
            CardinalityMax = 1;

            // Refine is called last so the typed children exist as soon as construction finishes;
            // because it is sealed, no subclass override can run here against a partly built
            // object.
            Refine();
        }

        /// <summary>
        /// Assigns values to Elements
        /// </summary>
        public override sealed void Refine()
        {
            // Children are visited in document order, and every match adds a new entry, so a
            // repeated child gives two entries rather than replacing the first; this loop does not
            // enforce any child's cardinality.
            foreach (XElement child in RootNode.Elements())
            {
                // Each branch compares the child's namespace-qualified name with one child type's
                // Info; the first match wins, so two types sharing a qualified name would send all
                // such children to the earlier branch.
                if (child.FullyQualifiedName() == LipPrintWidth_2013.LipPrintWidth_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LipPrintWidth_2013.LipPrintWidth_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == LipPrintHeight_2013.LipPrintHeight_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LipPrintHeight_2013.LipPrintHeight_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == PhiltrumWidth_2013.PhiltrumWidth_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new PhiltrumWidth_2013.PhiltrumWidth_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == PhiltrumHeight_2013.PhiltrumHeight_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new PhiltrumHeight_2013.PhiltrumHeight_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == UpperLipCharacterizationCodeList_2013.UpperLipCharacterizationCodeList_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new UpperLipCharacterizationCodeList_2013.UpperLipCharacterizationCodeList_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == LowerLipCharacterizationCodeList_2013.LowerLipCharacterizationCodeList_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LowerLipCharacterizationCodeList_2013.LowerLipCharacterizationCodeList_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == LipContactLineDescriptorCode_2013.LipContactLineDescriptorCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LipContactLineDescriptorCode_2013.LipContactLineDescriptorCode_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == LipPrintCharacterizationText_2013.LipPrintCharacterizationText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LipPrintCharacterizationText_2013.LipPrintCharacterizationText_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == LipPrintPathologiesPeculiaritiesCodeList_2013.LipPrintPathologiesPeculiaritiesCodeList_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LipPrintPathologiesPeculiaritiesCodeList_2013.LipPrintPathologiesPeculiaritiesCodeList_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == LipPrintPathologiesPeculiaritiesText_2013.LipPrintPathologiesPeculiaritiesText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LipPrintPathologiesPeculiaritiesText_2013.LipPrintPathologiesPeculiaritiesText_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == LipPrintSurfaceCodeList_2013.LipPrintSurfaceCodeList_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LipPrintSurfaceCodeList_2013.LipPrintSurfaceCodeList_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == LipPrintSurfaceText_2013.LipPrintSurfaceText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LipPrintSurfaceText_2013.LipPrintSurfaceText_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == LipPrintMediumCode_2013.LipPrintMediumCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LipPrintMediumCode_2013.LipPrintMediumCode_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == LipPrintMediumText_2013.LipPrintMediumText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LipPrintMediumText_2013.LipPrintMediumText_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == PersonFacialHairText_2013.PersonFacialHairText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new PersonFacialHairText_2013.PersonFacialHairText_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == LipPositionTensionDescriptiveText_2013.LipPositionTensionDescriptiveText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LipPositionTensionDescriptiveText_2013.LipPositionTensionDescriptiveText_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == LipPrintDescriptiveText_2013.LipPrintDescriptiveText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LipPrintDescriptiveText_2013.LipPrintDescriptiveText_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == LipPrintComparisonDescriptiveText_2013.LipPrintComparisonDescriptiveText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new LipPrintComparisonDescriptiveText_2013.LipPrintComparisonDescriptiveText_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Children that match no known type are kept as UndefinedElement tagged with
                    // this field's Info rather than dropped; comment children match no branch and
                    // add nothing.
                    Elements.Add(new UndefinedElement(child, DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.CheiloscopicImageInformation_2013.Info, RecordType));
                }
            }
        }

        /// <summary>
        /// Test Definitions
        /// </summary>
        public override void Test()
        {
            // The base tests run first, so their results come before this field's six results in
            // Results.
            base.Test();
            // The value-dependent checks on the pathology and surface code lists run before the
            // four conditional if-then checks.
            Results.Add(TestLpplValueDependent());
            Results.Add(TestLpslValueDependent());


            Results.Add(this.TestConditionalLpctUlclLlcl());
            Results.Add(this.TestConditionalLpmtLpmc());
            Results.Add(this.TestConditionalLpplLppt());
            Results.Add(this.TestConditionalLpstLpsl());
        }


        // Builds the conditional check that links the lip characterization codes with the
        // characterization text. Codes from the upper and lower lists are gathered into one list.
        // The first condition compares them against the string "O", the second checks that
        // characterization text is present, and both go to ConditionalTests.TestIfThen in that
        // order.
        public DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result TestConditionalLpctUlclLlcl()
        {
            String testName = TestNameFormat("Conditional-LPCT-ULCL-LLCL");

            var ulcl = UpperLipCharacterizationCodeList_2013.UpperLipCharacterizationCodeList_2013.Info;
            var llcl = LowerLipCharacterizationCodeList_2013.LowerLipCharacterizationCodeList_2013.Info;
            var lpct = LowerLipCharacterizationCode_2013.Info;

            // Only the first container of each list is searched; FirstOrDefault yields null when
            // that list is absent from the field.
            var ulclComp = GetElementsByNameAndType<ContainerElement>(ulcl).FirstOrDefault();
            var llclComp = GetElementsByNameAndType<ContainerElement>(llcl).FirstOrDefault();

            // A missing container is replaced by an empty list, so neither side of the combined
            // list comes from a null reference. Both containers are searched for elements named by
            // lpct, and with both lists absent the combined list is empty.
            var ulclLlclValues = (ulclComp == null) ? new List<ValueElement>() : ulclComp.GetElementsByNameAndType<ValueElement>(lpct);
            ulclLlclValues.AddRange((llclComp == null) ? new List<ValueElement>() : llclComp.GetElementsByNameAndType<ValueElement>(lpct));

            var lpctText = SharedData.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintCharacterizationText_2013.LipPrintCharacterizationText_2013.Info;
            // Every characterization text element at this field's level is collected, not only the
            // first.
            var lpctTextElements = GetElementsByNameAndType<ValueElement>(lpctText);

            var cond1 = new CondElementValueCompareString(lpct, ulclLlclValues, "O", true);
            var cond2 = new CondElementPresent(lpctText, lpctTextElements);

            return ConditionalTests.TestIfThen(testName, cond1, cond2);
        }


        // Builds the conditional check that links the lip print medium code with the medium text,
        // passed to TestIfThen as first and second condition.
        public DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result TestConditionalLpmtLpmc()
        {
            string testName = TestNameFormat("Conditional-LPMT-LPMC");

            var lpmcInfo = SharedData.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintMediumCode_2013.LipPrintMediumCode_2013.Info;
            // Only the first medium code element is used, and it is null when none is present;
            // CondElementValueCompare receives it as is, with the bounds 0 and 9.
            var lpmcElement = GetElementsByNameAndType<ValueElement>(lpmcInfo).FirstOrDefault();

            var lpmtInfo = SharedData.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintMediumText_2013.LipPrintMediumText_2013.Info;
            // All medium text elements are collected for the presence condition.
            var lpmtElements = GetElementsByNameAndType<ValueElement>(lpmtInfo);

            var cond1 = new CondElementValueCompare(lpmcInfo, lpmcElement, 0, 9, true);
            var cond2 = new CondElementPresent(lpmtInfo, lpmtElements);

            return ConditionalTests.TestIfThen(testName, cond1, cond2);
        }

        // Builds the conditional check that links the pathology codes with the pathology text,
        // following the same container-then-codes lookup as the characterization check.
        public DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result TestConditionalLpplLppt()
        {
            string testName = TestNameFormat("Conditional-LPPL-LPPT");

            var lpplList = SharedData.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintPathologiesPeculiaritiesCodeList_2013.LipPrintPathologiesPeculiaritiesCodeList_2013.Info;
            var lpplCode = SharedData.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintPathologiesPeculiaritiesCodeList_2013.LipPrintPathologiesPeculiaritiesCode_2013.Info;
            var lpplContainer = GetElementsByNameAndType<ContainerElement>(lpplList).FirstOrDefault();
            // A missing pathology list yields an empty code list instead of a null container
            // access.
            var lpplElements = (lpplContainer == null) ? new List<ValueElement>() : lpplContainer.GetElementsByNameAndType<ValueElement>(lpplCode);

            var lpptInfo = SharedData.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintPathologiesPeculiaritiesText_2013.LipPrintPathologiesPeculiaritiesText_2013.Info;
            var lpptElements = GetElementsByNameAndType<ValueElement>(lpptInfo);
            
            // Unlike the medium check, this comparison receives the whole list of pathology codes,
            // with bounds 0 and 99 and two extra true flags.
            var cond1 = new CondElementValueCompare(lpplCode, lpplElements, 0, 99u, true, true);
            var cond2 = new CondElementPresent(lpptInfo, lpptElements);

            return ConditionalTests.TestIfThen(testName, cond1, cond2);
        }

        // Builds the conditional check that links the surface codes with the surface text, using
        // the same lookup pattern as the pathology check.
        public DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result TestConditionalLpstLpsl()
        {
            string testName = TestNameFormat("Conditional-LPST-LPSL");

            var lpslList = SharedData.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintSurfaceCodeList_2013.LipPrintSurfaceCodeList_2013.Info;
            var lpslCode = SharedData.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintSurfaceCodeList_2013.LipPrintSurfaceCode_2013.Info;
            var lpslContainer = GetElementsByNameAndType<ContainerElement>(lpslList).FirstOrDefault();
            // A missing surface list yields an empty code list instead of a null container access.
            var lpslElements = (lpslContainer == null) ? new List<ValueElement>() : lpslContainer.GetElementsByNameAndType<ValueElement>(lpslCode);

            var lpstInfo = SharedData.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintSurfaceText_2013.LipPrintSurfaceText_2013.Info;
            var lpstElements = GetElementsByNameAndType<ValueElement>(lpstInfo);

            // The surface codes are compared with bounds 0 and 1 and three extra true flags, one
            // more flag than the pathology comparison.
            var cond1 = new CondElementValueCompare(lpslCode, lpslElements, 0, 1u, true, true, true);
            var cond2 = new CondElementPresent(lpstInfo, lpstElements);

            return ConditionalTests.TestIfThen(testName, cond1, cond2);
        }

        // This is a value-dependent rule. Among the pathology codes, at most one occurrence of any
        // value from 8 through 12 is allowed.
        private Result TestLpplValueDependent()
        {
            // The test name includes the SharedConstants.Niem tag as a second argument to
            // TestNameFormat, unlike the conditional tests.
            String testName = TestNameFormat("LPPL-Value-Dependent", SharedConstants.Niem);


            // Get the LPPL values provided within the record
            var lpplList = SharedData.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintPathologiesPeculiaritiesCodeList_2013.LipPrintPathologiesPeculiaritiesCodeList_2013.Info;
            var lpplValue = SharedData.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintPathologiesPeculiaritiesCodeList_2013.LipPrintPathologiesPeculiaritiesCode_2013.Info;
            var lpplContainer = GetElementsByNameAndType<ContainerElement>(lpplList).FirstOrDefault();
            // With no pathology list present the element list is empty, so the loop below finds
            // nothing and the result stays Ok.
            var lpplElements = (lpplContainer == null) ? new List<ValueElement>() : lpplContainer.GetElementsByNameAndType<ValueElement>(lpplValue);
            // Each code is read as a string using the element's own whitespace setting, so the
            // comparisons below work on the text values.
            var lpplValues = lpplElements.Select(lppl => lppl.GetValueString(lppl.AllowWhiteSpace)).ToList();
            // The CSV string is used only in the description; an empty CSV is shown as "No values
            // present".
            var lpplValueString = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.CsvFormat.GetCsvFromList(lpplValues, true);

            var testDesc = string.Format("Only one of the values (8,9,10,11,12) may appear in the list of LPPL values present ({0}).",
                lpplValueString == string.Empty ? "No values present" : lpplValueString);
            var result = eResult.Ok;

            // i is declared outside the loop because the delegate captures the variable itself,
            // not its value. Each call reads the current i, so one predicate tests 8, then 9, up
            // to 12 as the loop advances.
            uint i = 8;
            Predicate<string> findPrintAmbiguityLevel = delegate(string val)
            {
                // Each code is checked as a decimal against i formatted with the invariant
                // culture, so the expected text is "8" through "12" whatever the machine's
                // culture. The predicate is true only when ValidValue reports Ok.
                return (new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Equals(
                    val).ValidValue(testName, i.ToString(System.Globalization.CultureInfo.InvariantCulture), eValueType.Decimal, testDesc).Results == eResult.Ok);
            };
            // The loop visits i = 8, 9, 10, 11, 12 and stops once more than one value from that
            // range has been found in total.
            int matchCount = 0;
            // Example: codes 10 and 3 give counts 0, 0, 1, 0, 0, so matchCount ends at 1 and the
            // result stays Ok.
            for (; i <= 12; i++)
            {
                // The rule fails when values from 8 to 12 appear two or more times in total.
                // Example: codes 8, 3, 8 give a count of 2 at i = 8, so the result is FAIL. Codes
                // 8, 9, 3 give a count of 2 at i = 9, so the result is also FAIL.
                matchCount += lpplValues.FindAll(findPrintAmbiguityLevel).Count;
                // Counts add up across the values of i, so the limit applies to the total over the
                // whole range rather than to each value alone.
                if (matchCount > 1)
                {
                    result = eResult.Error;
                    break;
                }
            }

            // The result is reported at level L2, with the description listing the codes that were
            // found.
            return new Result(eLevel.L2, testName, result, testDesc);
        }

        // Checks the surface code list for the value 1 alongside other values. Both flags come
        // from ValueTests.Equals against "1" as a decimal, the second with an extra true argument.
        // The result is Error only when both flags are true.
        private Result TestLpslValueDependent()
        {
            String testName = TestNameFormat("LPSL-Value-Dependent", SharedConstants.Niem);

            // Get the LPSL values provided within the record
            var lpslList = SharedData.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintSurfaceCodeList_2013.LipPrintSurfaceCodeList_2013.Info;
            var lpslValue = SharedData.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintSurfaceCodeList_2013.LipPrintSurfaceCode_2013.Info;
            var lpslContainer = GetElementsByNameAndType<ContainerElement>(lpslList).FirstOrDefault();
            // With no surface list present the element list is empty, and both Any calls below
            // then return false.
            var lpslElements = (lpslContainer == null) ? new List<ValueElement>() : lpslContainer.GetElementsByNameAndType<ValueElement>(lpslValue);
            var lpslValues = lpslElements.Select(lpsl => lpsl.GetValueString(lpsl.AllowWhiteSpace)).ToList();
            var lpslValueString = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.CsvFormat.GetCsvFromList(lpslValues, true);

            // The description shows the codes found, or "No values present" when the CSV string is
            // empty.
            var testDesc = string.Format("If the value 1 appears in the list of LPSL values present ({0}), then no other values shall be present.",
                lpslValueString == string.Empty ? "No values present" : lpslValueString);
            // An empty test name and description are passed because only the Ok outcome of
            // ValidValue is used here, not its message.
            bool hasUnknownValue = lpslValues.ToList().Any(val => new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Equals(val).ValidValue(string.Empty, "1", eValueType.Decimal, string.Empty).Results == eResult.Ok);
            bool hasKnownValues = lpslValues.ToList().Any(val => new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Equals(val, true).ValidValue(string.Empty, "1", eValueType.Decimal, string.Empty).Results == eResult.Ok);

            // Example: an empty list leaves both flags false and gives Ok; an Error needs both Any
            // checks to succeed on the same list.
            eResult result = (hasUnknownValue && hasKnownValues) ? eResult.Error : eResult.Ok;

            // Reported at level L2, like the pathology value check.
            return new Result(eLevel.L2, testName, result, testDesc);
        }
    }
}
