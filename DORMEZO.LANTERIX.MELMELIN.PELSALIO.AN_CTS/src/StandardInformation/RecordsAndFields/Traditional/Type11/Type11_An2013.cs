/*
 * Models the tagged voice record, record type 11, and checks its conformance. Refine turns each
 * generic tagged field parsed from the record into the typed field class or value descriptor that
 * matches its field number. Test then appends results in a fixed order: the base record checks
 * first, then occurrence counts, then cross-field conditionals. Most results go to the record's
 * Results list, but the per-item checks go to each item's own Results. Every check finds its
 * fields by number at the moment Test runs, so it works on whatever fields the record holds then.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11
{
    // The XmlInclude list registers every concrete field and descriptor type that Refine can
    // produce, so XmlSerializer can write and read fields that are held through their base type. A
    // new field class returned by Refine needs a matching entry here, or serializing a record that
    // contains it fails.
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(Info_11_999_DATA_2013))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(Field_11_024_An2013))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_11_003_AOD_2013))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_11_005_An2013))]
    [XmlInclude(typeof(Field_11_006_An2013))]
    [XmlInclude(typeof(Field_11_007_An2013))]
    [XmlInclude(typeof(Field_11_008_An2013))]
    [XmlInclude(typeof(Field_11_009_An2013))]
    [XmlInclude(typeof(Field_11_010_An2013))]
    [XmlInclude(typeof(Field_11_011_An2013))]
    [XmlInclude(typeof(Field_11_012_An2013))]
    [XmlInclude(typeof(Field_11_013_An2013))]
    [XmlInclude(typeof(Field_11_014_An2013))]
    [XmlInclude(typeof(Field_11_021_An2013))]
    [XmlInclude(typeof(Field_11_022_An2013))]
    [XmlInclude(typeof(Field_11_023_An2013))]
    [XmlInclude(typeof(Field_11_025_An2013))]
    [XmlInclude(typeof(Field_11_026_An2013))]
    [XmlInclude(typeof(Field_11_027_An2013))]
    [XmlInclude(typeof(Field_11_028_An2013))]
    [XmlInclude(typeof(Field_11_032_An2013))]
    [XmlInclude(typeof(Field_11_033_An2013))]
    [XmlInclude(typeof(Field_11_034_An2013))]
    [XmlInclude(typeof(Field_11_035_An2013))]
    [XmlInclude(typeof(Field_11_036_An2013))]
    [XmlInclude(typeof(Field_11_037_An2013))]
    [XmlInclude(typeof(Field_11_038_An2013))]
    [XmlInclude(typeof(Info_11_051_COM_2013))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2013))]
    [XmlInclude(typeof(Info_XX_992_T2C_2013))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Info_XX_994_EFR_2013))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Field_11_997_An2013))]
    public class Type11_An2013 : TaggedRecord
    {
        #region Fields
        // Short label passed to the shared Info_XX_999_DATA_2011 descriptor in
        // AddTestConditionalEfrData, so that descriptor describes this record's data field.
        protected const string ShortDesc = "Voice Data";
        #endregion

        /// <summary>
        /// This constructor initializes the voice record.
        /// </summary>
        public Type11_An2013()
        {
            // Both RecordType and RecordTypeNumber are set to 11. Refine passes RecordTypeNumber
            // to the shared Info_XX descriptors, while the conditional tests pass RecordType.
            Description = "Forensic and investigatory voice record";
            RecordType = RecordTypeNumber = 11;
        }
        // Chains to the parameterless constructor, so the description and type number are already
        // set before Data is assigned.
        public Type11_An2013(byte[] input)
            : this()
        {
            Data = input;
        }

        #region TaggedRecord Members

        // Chooses a subclass by field number, with the ranges tested in ascending order. For
        // example, field 17 becomes Reserved, 450 becomes UserDefinedTaggedField, 999 is wrapped
        // with the DATA descriptor, and 1000 or any number past 999 falls through to
        // UndefinedTaggedField.
        public override TaggedField Refine(TaggedField field)
        {
            // A null input gets an UndefinedTaggedField built without a source field, instead of
            // throwing.
            if (field == null)
                return new UndefinedTaggedField();

            // Numbers 1–4, 51, 993, 994, 996 and 999 are wrapped in ValueTaggedField with a
            // descriptor. The other defined numbers get their own field class. The ranges never
            // overlap, so reordering the arms would not change any mapping, but a new number must
            // not fall inside an existing Reserved or user-defined band.
            TaggedField result;
            if (field.FieldNumber == 1)
                result = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordTypeNumber));
            else if (field.FieldNumber == 2)
                result = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordTypeNumber));
            else if (field.FieldNumber == 3)
                result = new ValueTaggedField(field, new Info_11_003_AOD_2013());
            else if (field.FieldNumber == 4)
                result = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordTypeNumber));
            else if (field.FieldNumber == 5)
                result = new Field_11_005_An2013(field);
            else if (field.FieldNumber == 6)
                result = new Field_11_006_An2013(field);
            else if (field.FieldNumber == 7)
                result = new Field_11_007_An2013(field);
            else if (field.FieldNumber == 8)
                result = new Field_11_008_An2013(field);
            else if (field.FieldNumber == 9)
                result = new Field_11_009_An2013(field);
            else if (field.FieldNumber == 10)
                result = new Field_11_010_An2013(field);
            else if (field.FieldNumber == 11)
                result = new Field_11_011_An2013(field);
            else if (field.FieldNumber == 12)
                result = new Field_11_012_An2013(field);
            else if (field.FieldNumber == 13)
                result = new Field_11_013_An2013(field);
            else if (field.FieldNumber == 14)
                result = new Field_11_014_An2013(field);
            else if ((field.FieldNumber >= 15) && (field.FieldNumber <= 20))
                result = new Reserved(field);
            else if (field.FieldNumber == 21)
                result = new Field_11_021_An2013(field);
            else if (field.FieldNumber == 22)
                result = new Field_11_022_An2013(field);
            else if (field.FieldNumber == 23)
                result = new Field_11_023_An2013(field);
            else if (field.FieldNumber == 24)
                result = new Field_11_024_An2013(field);
            else if (field.FieldNumber == 25)
                result = new Field_11_025_An2013(field);
            else if (field.FieldNumber == 26)
                result = new Field_11_026_An2013(field);
            else if (field.FieldNumber == 27)
                result = new Field_11_027_An2013(field);
            else if (field.FieldNumber == 28)
                result = new Field_11_028_An2013(field);
            else if ((field.FieldNumber >= 29) && (field.FieldNumber <= 31))
                result = new Reserved(field);
            else if (field.FieldNumber == 32)
                result = new Field_11_032_An2013(field);
            else if (field.FieldNumber == 33)
                result = new Field_11_033_An2013(field);
            else if (field.FieldNumber == 34)
                result = new Field_11_034_An2013(field);
            else if (field.FieldNumber == 35)
                result = new Field_11_035_An2013(field);
            else if (field.FieldNumber == 36)
                result = new Field_11_036_An2013(field);
            else if (field.FieldNumber == 37)
                result = new Field_11_037_An2013(field);
            else if (field.FieldNumber == 38)
                result = new Field_11_038_An2013(field);
            else if ((field.FieldNumber >= 39) && (field.FieldNumber <= 50))
                result = new Reserved(field);
            else if (field.FieldNumber == 51)
                result = new ValueTaggedField(field, new Info_11_051_COM_2013());
            else if ((field.FieldNumber >= 52) && (field.FieldNumber <= 99))
                result = new Reserved(field);
            else if ((field.FieldNumber >= 100) && (field.FieldNumber <= 900))
                result = new UserDefinedTaggedField(field);
            else if (field.FieldNumber == 901)
                result = new Reserved(field);
            else if (field.FieldNumber == 902)
                result = new Field_XX_902_ANN_An2013(field);
            else if ((field.FieldNumber >= 903) && (field.FieldNumber <= 992))
                result = new Reserved(field);
            else if (field.FieldNumber == 993)
                result = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordTypeNumber));
            else if (field.FieldNumber == 994)
                result = new ValueTaggedField(field, new Info_XX_994_EFR_2013(RecordTypeNumber));
            else if (field.FieldNumber == 995)
                result = new Field_XX_995_An2011(field);
            else if (field.FieldNumber == 996)
                result = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordTypeNumber));
            else if (field.FieldNumber == 997)
                result = new Field_11_997_An2013(field);
            else if (field.FieldNumber == 998)
                result = new Reserved(field);
            else if (field.FieldNumber == 999)
                result = new ValueTaggedField(field, new Info_11_999_DATA_2013());
            else
                result = new UndefinedTaggedField(field);

            // Every path assigns result exactly once, so the value returned is always a non-null
            // field object.
            return result;
        }

        // The order of calls sets the order in which results appear in Results. Moving a call
        // changes the report order, not the pass or fail outcomes.
        public override void Test()
        {
            // Runs the generic tagged-record checks before any type-11 rule is added.
            base.Test();

            // Checks how many times each field number may occur, using the lists built in
            // FieldOccurrences.
            FieldOccurrences();

            // Conditional for Field_11_008
            AddTest_11_008_Conditional();

            // Conditional for Field_11_012
            AddTest_11_012_Conditional();

            // Conditional for Field_11_013
            AddTest_11_013_Conditional();

            // Conditional for Field_11_014
            AddTest_11_014_Conditional();

            // Conditionals and Depenedents for each pair of field 22 (RDD) & field 24 (DCD) or field 26 (VCD) & field 28 (OCD) TRKs
            AddTest_11_0XX_TRK_ConditionalandDependent(new List<ValueDescriptions> { new Info_11_022_TRK_2013(), new Info_11_024_TRK_2013(), new Info_11_026_TRK_2013(), new Info_11_028_TRK_2013() });

            // Conditionals for First TRK Field 22 (RDD)
            AddTest_11_022_Conditional();

            // Conditionals for First TRK Field 24 (DCD)
            AddTest_11_024_Conditional();

            // Conditionals for First TRK Field 26 (VCD)
            AddTest_11_026_Conditional();

            // Conditionals for First TRK Field 28 (OCD)
            AddTest_11_028_Conditional();

            // Conditional Field 32 (SGEO) present if Field 26 (VCD) present
            AddTest_11_0XX_Conditional(32, "SGEO");

            // Conditional Field 33 (SQV) present if Field 26 (VCD) present
            AddTest_11_0XX_Conditional(33, "SQV");

            // Conditional Field 34 (VCI) present if Field 26 (VCD) present
            AddTest_11_0XX_Conditional(34, "VCI");

            // Conditional Field 35 (PPY) present if Field 25 (VOC) present
            TraditionalCts.RecordLevelTester.AddTestConditionalFieldPresent(this, 35, "PPY", 25, "VOC");

            // Conditional Field 36 (VSCD) present if Field 25 (VOC) present
            TraditionalCts.RecordLevelTester.AddTestConditionalFieldPresent(this, 36, "VSCD", 25, "VOC");

            // Conditional Field 37 (SCC) present if Field 25 (VOC) present
            TraditionalCts.RecordLevelTester.AddTestConditionalFieldPresent(this, 37, "SCC", 25, "VOC");

            // Conditional Field 38 (SCH) present if Field 25 (VOC) present
            TraditionalCts.RecordLevelTester.AddTestConditionalFieldPresent(this, 38, "SCH", 25, "VOC");

            // Conditional Field 994 (EFR) present if and only if Field 999 (DATA) is present
            AddTestConditionalEfrData();

            // Hash of data in field 999 (DATA)
            TraditionalCts.RecordLevelTester.AddTestIsHashOfData(this, new Info_11_999_DATA_2013());
        }

        // Adds one if-then-else result. When the first AOD field (number 3) equals "5", fields 994
        // and 999 must both be absent. Otherwise both must be present.
        protected virtual void AddTestConditionalEfrData()
        {
            var recordInfoEfr = new Info_XX_994_EFR_2013(RecordType);
            var recordInfoData = new Info_XX_999_DATA_2011(RecordType, ShortDesc);
            Info_11_003_AOD_2013 infoAod = new Info_11_003_AOD_2013();

            // Takes only the first occurrence of field 3. Repeats of that field are not considered
            // here.
            ValueTaggedField fieldAod = GetFirstOccurrenceByNumber<ValueTaggedField>(infoAod.FieldNumber);

            // The test compares against the string "5". This call passes false as the second
            // Equals argument, while AddTest_11_008_Conditional passes true.
            CondValueTest testAod5 = new CondValueTest(new Equals("5", false), fieldAod, infoAod);
            // The title is built from the three descriptors' mnemonics, in the order AOD, EFR,
            // DATA, inside the "Conditional-{0}-{1}-{2}" pattern and then passed through
            // TestNameFormat.
            string testTitle =
                TestNameFormat(string.Format("Conditional-{0}-{1}-{2}", infoAod.Mnemonic,
                                             recordInfoEfr.Mnemonic, recordInfoData.Mnemonic));

            CondFieldPresent present994 = new CondFieldPresent(this, RecordType, recordInfoEfr.FieldNumber);
            CondFieldPresent present999 = new CondFieldPresent(this, RecordType, recordInfoData.FieldNumber);
            // The two notPresent conditions differ from the present ones only by the extra
            // trailing true argument. The then-branch uses these; the else-branch uses the plain
            // ones.
            CondFieldPresent notPresent994 = new CondFieldPresent(this, RecordType, recordInfoEfr.FieldNumber, true);
            CondFieldPresent notPresent999 = new CondFieldPresent(this, RecordType, recordInfoData.FieldNumber, true);

            // The two ConditionGroups are built with different boolean flags: true, false, false
            // for the then-branch and false, true, false for the else-branch. Swapping them
            // changes how each group is evaluated.
            ConditionGroup thenGroup = new ConditionGroup(new List<IConditional> { notPresent994, notPresent999 }, true, false, false);
            ConditionGroup elseGroup = new ConditionGroup(new List<IConditional> { present994, present999 }, false, true, false);

            Results.Add(ConditionalTests.TestIfThenElse(testTitle,
                                                        testAod5,
                                                        thenGroup,
                                                        elseGroup));
        }

        // Adds a rule tying field 8 (AQS) to the value of field 3 (AOD) through an Equals "5"
        // test. The final argument is true here and in the field 12 rule, and false in the rules
        // for fields 13 and 14.
        protected virtual void AddTest_11_008_Conditional()
        {
            // FirstOrDefault gives null when the record has no field 3. That null is passed on
            // unchanged to the record-level tester.
            ValueTaggedField fieldAod = GetAllFieldsByNumber<ValueTaggedField>(3).FirstOrDefault();

            var infoAod = new Info_11_003_AOD_2013();

            var testEqualAod5 = new Equals("5", true);

            TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, 8, "AQS", fieldAod, infoAod, testEqualAod5, true);
        }

        protected virtual void AddTest_11_012_Conditional()
        {
            ValueTaggedField fieldAod = GetAllFieldsByNumber<ValueTaggedField>(3).FirstOrDefault();

            var infoAod = new Info_11_003_AOD_2013();

            // The accepted AOD values are "2", "3" and "4", even though the variable name lists
            // only two of them.
            var testMemberOfAod23 = new MemberOf(new List<string> { "2", "3", "4" }, false);

            TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, 12, "PMO", fieldAod, infoAod, testMemberOfAod23, true);
        }

        protected virtual void AddTest_11_013_Conditional()
        {
            ValueTaggedField fieldAod = GetAllFieldsByNumber<ValueTaggedField>(3).FirstOrDefault();

            var infoAod = new Info_11_003_AOD_2013();

            // Fields 13 (CONT) and 14 (CDC) share the same accepted AOD set, "0", "1" and "2".
            var testMemberOfAod012 = new MemberOf(new List<string> { "0", "1", "2" }, false);

            TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, 13, "CONT", fieldAod, infoAod, testMemberOfAod012, false);
        }

        protected virtual void AddTest_11_014_Conditional()
        {
            ValueTaggedField fieldAod = GetAllFieldsByNumber<ValueTaggedField>(3).FirstOrDefault();

            var infoAod = new Info_11_003_AOD_2013();

            var testMemberOfAod012 = new MemberOf(new List<string> { "0", "1", "2" }, false);

            TraditionalCts.RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(this, 14, "CDC", fieldAod, infoAod, testMemberOfAod012, false);
        }

        // Builds a nested condition as A = field 21 present, B = field 22 present, and C = the
        // first information item of field 21 equals "1". The test name uses the literals "RED" and
        // "RDD" instead of descriptor mnemonics.
        protected virtual void AddTest_11_022_Conditional()
        {
            var infoRedi = new Info_11_021_RDI_2013();
            // Field 21 may be absent, in which case fieldRedi is null when the item lookup below
            // runs.
            TraditionalField fieldRedi = GetAllFieldsByNumber<TraditionalField>(infoRedi.FieldNumber).FirstOrDefault();

            // Position (0, 0) selects the first information item of the first entry in field 21.
            // Only that item is tested.
            var info_1st_Trk_Redd = SubFieldUtilities.GetInformationItemAt<InformationItem>(fieldRedi, 0, 0);
            var testRedi1 = new CondValueTest(new Equals("1", false), info_1st_Trk_Redd, infoRedi);
            var present022 = new CondFieldPresent(this, RecordType, infoRedi.FieldNumber);
            // Despite its name, this condition is built without the trailing true argument, so it
            // is the plain condition for field 22, the same form that present022 uses for field
            // 21.
            var notpresent022 = new CondFieldPresent(this, RecordType, 22);
            string testName = TestNameFormat(string.Format("Conditional-{0}-{1}-{2}", "RED", "RDD", infoRedi.Mnemonic));
            Results.Add(ConditionalTests.TestIfAThenIfBThenC(testName, present022, notpresent022, testRedi1));
        }

        // Adds two rules for field 24 (DCD), both keyed on the item at (0, 0) of field 23. One
        // compares that item with "1" and passes false as the last argument. The other compares it
        // with "0" and passes true.
        protected virtual void AddTest_11_024_Conditional()
        {
            var infoDci = new Info_11_023_DCI_2013();
            TraditionalField fieldDci = GetAllFieldsByNumber<TraditionalField>(infoDci.FieldNumber).FirstOrDefault();
            var info_2nd_Trk_Redd = SubFieldUtilities.GetInformationItemAt<InformationItem>(fieldDci, 0, 0);


            TraditionalCts.RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, info_2nd_Trk_Redd, infoDci, new Equals("1", false), 24, "DCD", false, false, false);
            
            TraditionalCts.RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(this, info_2nd_Trk_Redd, infoDci, new Equals("0", false), 24, "DCD", false, false, true);            
        }

        // Follows the same A-then-B-then-C pattern as the field 22 rule, here over field 25 (A)
        // and field 26 (B), with C testing that field 25's first item equals "1".
        protected virtual void AddTest_11_026_Conditional()
        {
            var infoDii = new Info_11_025_DII_2013();
            TraditionalField fieldDii = GetAllFieldsByNumber<TraditionalField>(infoDii.FieldNumber).FirstOrDefault();
            var info_3rd_Trk_Redd = SubFieldUtilities.GetInformationItemAt<InformationItem>(fieldDii, 0, 0);
            var testDiiExample1 = new CondValueTest(new Equals("1", false), info_3rd_Trk_Redd, infoDii);
            var present026 = new CondFieldPresent(this, RecordType, infoDii.FieldNumber);
            var notpresent026 = new CondFieldPresent(this, RecordType, 26);
            string testName = TestNameFormat(string.Format("Conditional-{0}-{1}-{2}", "VOC", "VCD", infoDii.Mnemonic));
            Results.Add(ConditionalTests.TestIfAThenIfBThenC(testName, present026, notpresent026, testDiiExample1));
        }

        // Follows the same pattern again over fields 27 and 28, with C testing that field 27's
        // first item equals "1". The test name uses the literals "OCON" and "OCD".
        protected virtual void AddTest_11_028_Conditional()
        {
            var infoDII = new Info_11_027_DII_2013();
            TraditionalField fieldDII = GetAllFieldsByNumber<TraditionalField>(infoDII.FieldNumber).FirstOrDefault();
            var info_4th_Trk_Redd = SubFieldUtilities.GetInformationItemAt<InformationItem>(fieldDII, 0, 0);
            var testDIIExample1 = new CondValueTest(new Equals("1", false), info_4th_Trk_Redd, infoDII);
            var present028 = new CondFieldPresent(this, RecordType, infoDII.FieldNumber);
            var notpresent028 = new CondFieldPresent(this, RecordType, 28);
            string testName = TestNameFormat(string.Format("Conditional-{0}-{1}-{2}", "OCON", "OCD", infoDII.Mnemonic));
            Results.Add(ConditionalTests.TestIfAThenIfBThenC(testName, present028, notpresent028, testDIIExample1));
        }

        // Called once each for fields 32, 33 and 34. It adds two results per call: one that the
        // field is present when field 26 is present, and one that links the field's presence to
        // field 25's first item.
        protected virtual void AddTest_11_0XX_Conditional(uint fieldNumber, string mnemonic)
        {
            #region Conditional Field 32[33,34] (SGEO) present if Field 26 (VCD) present & Field 25 (VOC) value = 1

            // The first result is a plain presence rule, with field 26 (VCD) as the trigger.
            TraditionalCts.RecordLevelTester.AddTestConditionalFieldPresent(this, fieldNumber, mnemonic, 26, "VCD");

            // Conditional Field (32,33,34) present if field 25 (VOC) present & Field 25 (VOC) value = 1
            var infoDII = new Info_11_025_DII_2013();
            TraditionalField fieldDII = GetAllFieldsByNumber<TraditionalField >(infoDII.FieldNumber).FirstOrDefault();
            // Reads position (0, 0) of field 25. The variable name says "2nd", but this is field
            // 25's first item.
            var info_2nd_Trk_Redd = SubFieldUtilities.GetInformationItemAt<InformationItem>(fieldDII, 0, 0);
            var testDII1 = new CondValueTest(new Equals("1", false), info_2nd_Trk_Redd, infoDII);

            // For fieldNumber 32 and mnemonic "SGEO", the name follows "Conditional-VOC-SGEO-"
            // plus the descriptor's mnemonic, passed through TestNameFormat.
            string testName = TestNameFormat(string.Format("Conditional-{0}-{1}-{2}", "VOC", mnemonic, infoDII.Mnemonic));
            var presentDII = new CondFieldPresent(this, RecordType, infoDII.FieldNumber);
            var present00X = new CondFieldPresent(this, RecordType, fieldNumber);
            // Groups presence of field 25 and of the target field, using the same true, false,
            // false flags as the then-branch in AddTestConditionalEfrData.
            var condGroupDII1ThenTags = new ConditionGroup(new List<IConditional> { presentDII, present00X }, true, false, false);
            // TestIfThen receives the presence group first and the value test second.
            Results.Add(ConditionalTests.TestIfThen(testName, condGroupDII1ThenTags, testDII1));

            #endregion Conditional Field (32,33,34) present if field 25 (VOC) present & Field 25 (VOC) value = 1
        }

        // Runs once for each descriptor passed in (fields 22, 24, 26 and 28 from Test). It adds
        // one record-level result per descriptor and one value result per information item found
        // in that field.
        protected virtual void AddTest_11_0XX_TRK_ConditionalandDependent(List<ValueDescriptions> listOfValueDescriptions)
        {
            #region Conditional (all trk's)

            // Despite their names, info22 and info24 hold the descriptors for fields 12 and 14.
            // Their numbers and mnemonics, not 22 and 24, drive the lookups and test names below.
            var info22 = new Info_11_012_TRC_2013();
            var info24 = new Info_11_014_CHC_2013();

            // Iterates over a ToList copy of the list, so the loop does not enumerate the caller's
            // list directly.
            foreach (ValueDescriptions info in listOfValueDescriptions.ToList())
            {

                // The name combines the mnemonics of fields 12 and 14 with the current
                // descriptor's TestTitle, for example "Conditional-<12>-<14>-<title>" before
                // formatting.
                string testName = TestNameFormat(string.Format("Conditional-{0}-{1}-{2}", info22.Mnemonic, info24.Mnemonic, info.TestTitle()));

                // Fields 12 and 14 are fetched again on every pass even though they do not change.
                // Only the third lookup depends on the loop variable.
                var field22 = GetAllFieldsByNumber<TraditionalField>(info22.FieldNumber).FirstOrDefault();
                var field24 = GetAllFieldsByNumber<TraditionalField>(info24.FieldNumber).FirstOrDefault();
                TraditionalField field = GetAllFieldsByNumber<TraditionalField>(info.FieldNumber).FirstOrDefault();

                // The counts come from item index 4 of field 12 and item index 5 of field 14, both
                // in entry 0. Changing these indexes changes what the limits are read from.
                var info_value_22Count = SubFieldUtilities.GetInformationItemAt<InformationItem>(field22, 0, 4);
                var info_value_24Count = SubFieldUtilities.GetInformationItemAt<InformationItem>(field24, 0, 5);
                // Collects the items at index 1 of the current field. Each of them gets its own
                // list check in the inner loop.
                var info_value_Count_List = SubFieldUtilities.GetInformationItemsAt<InformationItem>(field, 1);


                var present_X0 = new CondFieldPresent(this, RecordType, info.FieldNumber);
                // Both count tests use GreaterThan("1"). They are grouped with all three flags
                // false, which differs from the presence groups elsewhere.
                var testCountEX021 = new CondValueTest(new GreaterThan("1"), info_value_22Count, info22);
                var testCountEX023 = new CondValueTest(new GreaterThan("1"), info_value_24Count, info24);
                var groupCountEX021_03 = new ConditionGroup(new List<IConditional> { testCountEX021, testCountEX023 }, false, false, false);

                // C requires that the descriptor's information items exist inside the field, which
                // goes beyond the field merely being present.
                var present_count_X0 = new CondInfoItemsPresent(field, info);

                // Builds the nested rule as A = the count group, B = the field is present, and C =
                // its items are present.
                Results.Add(ConditionalTests.TestIfAThenIfBThenC(testName, groupCountEX021_03, present_X0, present_count_X0));

                // Iterates over a copy made by ToList. If the item lookup yields none, this loop
                // adds nothing.
                foreach (InformationItem item in info_value_Count_List.ToList())
                {
                    string subTestName = item.TestNameFormat("Value-Dependent");
                    // Each item is checked against the field 12 count with ListLessThan, using the
                    // flag true and '|' as the separator between list values. The next line does
                    // the same against the field 14 count.
                    var testListLessEqualEX021 = new CondValueTest(new ListLessThan(info_value_22Count, info22, true, '|'), item, info);
                    var testListLessEqualEX023 = new CondValueTest(new ListLessThan(info_value_24Count, info24, true, '|'), item, info);
                    var testListLessEqualEX021_03 = new ConditionGroup(new List<IConditional> { testListLessEqualEX021, testListLessEqualEX023 }, true, false, false);

                    // These results are attached to the item itself rather than to the record's
                    // Results, so they appear with the item in the report.
                    item.Results.Add(ConditionalTests.TestConditional(subTestName, testListLessEqualEX021_03));
                }

            }

            #endregion
        }


        // Sorts field numbers into three occurrence classes: exactly once and non-repeating, zero
        // or one, and optional. The bounds of each range match the bands that Refine maps. For
        // example, 21 to 28 are the Field_11_021 to Field_11_028 classes.
        protected void FieldOccurrences()
        {
            // Fields 1 to 4 and 9 must each occur once and must not repeat.
            var nonRepeatableFields = new List<uint>
                                                {
                                                    1,
                                                    2,
                                                    3,
                                                    4,
                                                    9
                                                };
            var zeroOrOneFields = new List<uint>
                                                {
                                                    5,
                                                    6,
                                                    7,
                                                    8
                                                };
            // The ranges 10 to 14, 21 to 28, 32 to 38 and 993 to 997 hold the typed fields that
            // may appear at most once. Field 9 is left out because it is already in the
            // non-repeatable list.
            zeroOrOneFields.AddRange(ListUtilities.GetListFromRange(10, 14));
            zeroOrOneFields.AddRange(ListUtilities.GetListFromRange(21, 28));
            zeroOrOneFields.AddRange(ListUtilities.GetListFromRange(32, 38));
            zeroOrOneFields.AddRange(new List<uint> 
                                                {
                                                    51,
                                                    902
                                                });
            zeroOrOneFields.AddRange(ListUtilities.GetListFromRange(993, 997));
            zeroOrOneFields.AddRange(new List<uint> { 999 });
            // These numbers are exactly the ones Refine maps to Reserved. The user-defined band
            // from 100 to 900 appears in none of the three lists.
            var optionalFields = ListUtilities.GetListFromRange(15, 20); //15-20 & 29-31 & 39-50 & 52-99 & 901 & 903-992 & 998
            optionalFields.AddRange(ListUtilities.GetListFromRange(29, 31));
            optionalFields.AddRange(ListUtilities.GetListFromRange(39, 50));
            optionalFields.AddRange(ListUtilities.GetListFromRange(52, 99));
            optionalFields.Add(901);
            optionalFields.AddRange(ListUtilities.GetListFromRange(903, 992));
            optionalFields.Add(998);

            ((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, nonRepeatableFields, zeroOrOneFields, optionalFields);
        }
        #endregion
    }
}
