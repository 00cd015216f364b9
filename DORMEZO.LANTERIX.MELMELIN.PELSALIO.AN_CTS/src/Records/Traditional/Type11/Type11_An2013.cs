/*
 * Represents a type 11 tagged record holding voice data and validates it. Refine maps each generic
 * TaggedField, by its field number, to one of four results: a field-specific class, a
 * ValueTaggedField wrapping a value description, a Reserved or UserDefinedTaggedField placeholder,
 * or an InvalidFormat that records why the field could not be placed. Test runs the base record
 * tests first. It then checks which field numbers are mandatory, optional or reserved, and adds
 * cross-field conditional tests that read the first occurrence of each field they depend on.
 * Results are appended to the record's Results list in call order, except the per-item track
 * checks, which are attached to the information items themselves.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11
{
    // XmlInclude tells XmlSerializer which derived types may appear where a base type is declared.
    // A new field class added to Refine without a matching entry here stays unknown to the
    // serializer.
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_005_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_006_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_007_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_008_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_009_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_010_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_011_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_012_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_013_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_014_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_021_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_022_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_023_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_024_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_025_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_026_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_027_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_028_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_032_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_033_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_034_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_035_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_036_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_037_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_038_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InvalidFormat))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_003_AOD_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_051_COM_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_902_ANN_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_992_T2C_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_994_EFR_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_995_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_11_997_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_998_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_999_DATA_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Reserved))]
    [System.Xml.Serialization.XmlInclude(typeof(UserDefinedTaggedField))]
    public class Type11_An2013 : TaggedRecord
    {
        #region Data
        // Short label passed to the field 999 value description, both when Refine wraps field 999
        // and when AddTestConditionalEfrData builds its descriptor, so both places describe the
        // data field the same way.
        protected const string ShortDesc = "Voice Data";
        // Refine compares field.RecordType against this value, so a field from any other record
        // type is rejected even when its number matches a case. Refine also passes this value to
        // the shared XX descriptions.
        public const int RecordTypeNumber = 11;
        #endregion

        #region Constructors
        // Sets only the description and record type; no field data is present yet. The byte-array
        // overload chains to this constructor.
        public Type11_An2013()
            : base()
        {
            Description = "Forensic and investigatory voice record";
            RecordType = RecordTypeNumber;
        }

        // The chained parameterless constructor runs first, so Description and RecordType are
        // already set when Data is assigned.
        public Type11_An2013(byte[] input)
            : this()
        {
            Data = input;
        }
        #endregion

        #region Overridden Methods
        // Maps a raw field to its typed form by field number. For example, field 11.005 from a
        // type 11 record becomes Field_11_005_An2013, and 11.017 falls in 15–20 and becomes
        // Reserved. Field 11.250 becomes a UserDefinedTaggedField, while 11.000 and 11.1000 match
        // no case, so they come back as an InvalidFormat flagged FieldNumberUndefined.
        public override TaggedField Refine(TaggedField field)
        {
            // Fields already marked invalid are returned unchanged, before their number or record
            // type is examined.
            if (field is InvalidFormat) return field;

            TaggedField newField = null;
            switch (field.FieldNumber)
            {
                // Fields 1, 2 and 4 use shared XX descriptions that receive the record type
                // number. Field 3 uses a type 11 description constructed without arguments.
                case 1:
                    newField = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordTypeNumber));
                    break;
                case 2:
                    newField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordTypeNumber));
                    break;
                case 3:
                    newField = new ValueTaggedField(field, new Info_11_003_AOD_2013());
                    break;
                case 4:
                    newField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordTypeNumber));
                    break;
                // Fields 5 to 14 each have a dedicated class that takes the raw field directly,
                // with no separate value description.
                case 5:
                    newField = new Field_11_005_An2013(field);
                    break;
                case 6:
                    newField = new Field_11_006_An2013(field);
                    break;
                case 7:
                    newField = new Field_11_007_An2013(field);
                    break;
                case 8:
                    newField = new Field_11_008_An2013(field);
                    break;
                case 9:
                    newField = new Field_11_009_An2013(field);
                    break;
                case 10:
                    newField = new Field_11_010_An2013(field);
                    break;
                case 11:
                    newField = new Field_11_011_An2013(field);
                    break;
                case 12:
                    newField = new Field_11_012_An2013(field);
                    break;
                case 13:
                    newField = new Field_11_013_An2013(field);
                    break;
                case 14:
                    newField = new Field_11_014_An2013(field);
                    break;
                // These `when` guards cover the reserved gaps between defined numbers. The ranges
                // must stay in step with the reserved list in FieldOccurrences, so that parsing
                // and occurrence checking treat the same numbers as reserved.
                case uint n when (n >= 15 && n <= 20):
                    newField = new Reserved(field);
                    break;
                case 21:
                    newField = new Field_11_021_An2013(field);
                    break;
                case 22:
                    newField = new Field_11_022_An2013(field);
                    break;
                case 23:
                    newField = new Field_11_023_An2013(field);
                    break;
                case 24:
                    newField = new Field_11_024_An2013(field);
                    break;
                case 25:
                    newField = new Field_11_025_An2013(field);
                    break;
                case 26:
                    newField = new Field_11_026_An2013(field);
                    break;
                case 27:
                    newField = new Field_11_027_An2013(field);
                    break;
                case 28:
                    newField = new Field_11_028_An2013(field);
                    break;
                case uint n when (n >= 29 && n <= 31):
                    newField = new Reserved(field);
                    break;
                case 32:
                    newField = new Field_11_032_An2013(field);
                    break;
                case 33:
                    newField = new Field_11_033_An2013(field);
                    break;
                case 34:
                    newField = new Field_11_034_An2013(field);
                    break;
                case 35:
                    newField = new Field_11_035_An2013(field);
                    break;
                case 36:
                    newField = new Field_11_036_An2013(field);
                    break;
                case 37:
                    newField = new Field_11_037_An2013(field);
                    break;
                case 38:
                    newField = new Field_11_038_An2013(field);
                    break;
                case uint n when (n >= 39 && n <= 50):
                    newField = new Reserved(field);
                    break;
                // Field 51 is the only number between 39 and 99 that gets a description; the
                // numbers around it are reserved.
                case 51:
                    newField = new ValueTaggedField(field, new Info_11_051_COM_2013());
                    break;
                case uint n when (n >= 52 && n <= 99):
                    newField = new Reserved(field);
                    break;
                // Numbers 100 through 900 are kept as user-defined fields rather than reserved.
                // FieldOccurrences lists none of them as mandatory, optional or reserved.
                case uint n when (n >= 100 && n <= 900):
                    newField = new UserDefinedTaggedField(field);
                    break;
                case 901:
                    newField = new Reserved(field);
                    break;
                case 902:
                    newField = new Field_XX_902_ANN_An2013(field);
                    break;
                case uint n when (n >= 903 && n <= 992):
                    newField = new Reserved(field);
                    break;
                case 993:
                    newField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordTypeNumber));
                    break;
                case 994:
                    newField = new ValueTaggedField(field, new Info_XX_994_EFR_2013(RecordTypeNumber));
                    break;
                case 995:
                    newField = new Field_XX_995_An2011(field);
                    break;
                case 996:
                    newField = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordTypeNumber));
                    break;
                case 997:
                    newField = new Field_11_997_An2013(field);
                    break;
                case 998:
                    newField = new Reserved(field);
                    break;
                // Unlike the other shared descriptions, this one receives the RecordType property
                // and ShortDesc. The constructor sets RecordType to RecordTypeNumber, so the two
                // match unless RecordType is changed later.
                case 999:
                    newField = new ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
                    break;
                // Field number 0 and any number above 999 reach this branch and leave newField
                // null.
                default:
                    break;
            }

            // A typed field is returned only when both checks pass: the field must come from a
            // type 11 record and its number must have matched a case.
            var refined = false;
            if (field.RecordType == RecordTypeNumber && newField != null) refined = true;
            if (newField != null && refined) return newField;

            //if field out of range of tests specified in case statement
            var newInvalidFormat = new InvalidFormat(field);
            // Both reasons can be recorded on one InvalidFormat. Field 10.1000 gets
            // RecordTypeUndefined and FieldNumberUndefined. Field 10.005 gets only
            // RecordTypeUndefined, because a Field_11_005_An2013 was built but is discarded.
            if (field.RecordType != RecordTypeNumber)
                newInvalidFormat.InvalidTypes.Add(Enumerations.eInvalidType.RecordTypeUndefined);
            if (newField == null)
                newInvalidFormat.InvalidTypes.Add(Enumerations.eInvalidType.FieldNumberUndefined);
            return newInvalidFormat;
        }

        // The order fixes the order of entries in Results: base tests, then occurrence checks,
        // then the conditional tests. The conditional helpers are virtual, so a derived record can
        // replace an individual check while this sequence stays the same.
        public override void Test()
        {
            base.Test();
            FieldOccurrences();
            AddTest_11_008_Conditional();
            AddTest_11_012_Conditional();
            AddTest_11_013_Conditional();
            AddTest_11_014_Conditional();
            // Each of the four track descriptions goes through the same presence test and per-item
            // value-dependent test inside the helper.
            AddTest_11_0XX_TRK_ConditionalandDependent(new List<ValueDescriptions> {
                new Info_11_022_TRK_2013(), new Info_11_024_TRK_2013(), new Info_11_026_TRK_2013(), new Info_11_028_TRK_2013() });
            AddTest_11_022_Conditional();
            AddTest_11_024_Conditional();
            AddTest_11_026_Conditional();
            AddTest_11_028_Conditional();
            // Fields 32, 33 and 34 each get a presence check tied to field 26, plus a value test
            // on the first item of the DII description's field.
            AddTest_11_0XX_Conditional(32, "SGEO");
            AddTest_11_0XX_Conditional(33, "SQV");
            AddTest_11_0XX_Conditional(34, "VCI");
            // Fields 35 to 38 are only checked for presence relative to field 25 (VOC), with the
            // same two false flags for each.
            RecordLevelTester.AddTestConditionalFieldPresent(this, 35, "PPY", 25, "VOC", false, false);
            RecordLevelTester.AddTestConditionalFieldPresent(this, 36, "VSCD", 25, "VOC", false, false);
            RecordLevelTester.AddTestConditionalFieldPresent(this, 37, "SCC", 25, "VOC", false, false);
            RecordLevelTester.AddTestConditionalFieldPresent(this, 38, "SCH", 25, "VOC", false, false);
            AddTestConditionalEfrData();
            // The hash check uses Info_11_999_DATA_2013, not the Info_XX_999_DATA_2011 description
            // that Refine wraps field 999 with.
            RecordLevelTester.AddTestIsHashOfData(this, new Info_11_999_DATA_2013());
        }

        #endregion

        #region Extra Tests
        #region Implied Logic Tests
        /// <summary>
        /// Tests Field 11.008 (AQS) against the condition that Field 11.003 (AOD) contains a “5”.
        /// </summary>
        protected virtual void AddTest_11_008_Conditional()
        {
            // Only the first field 3 occurrence is used. If field 3 is absent, FirstOrDefault
            // yields null, and that null is passed on to the tester.
            var field11003 = GetAllFieldsByNumber<ValueTaggedField>(3).FirstOrDefault();
            var valDescForField11003 = new Info_11_003_AOD_2013();
            var constraintForField11003 = new Equals("5", true);

            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(
                this,
                8,
                "AQS",
                field11003,
                valDescForField11003,
                constraintForField11003,
                true, false);
        }

        /// <summary>
        /// If Field 11.003 (AOD) contains a “2”, “3”, or “4” then
        /// Field 11.012 (PMO) shall be populated.
        /// </summary>
        protected virtual void AddTest_11_012_Conditional()
        {
            var field11003 = GetAllFieldsByNumber<ValueTaggedField>(3).FirstOrDefault();
            var valDescForField11003 = new Info_11_003_AOD_2013();
            // Same pattern as the 11.008 test, but with a MemberOf set of three values in place of
            // a single Equals, and field 12 as the target.
            var constraintForField11003 = new MemberOf(new List<string> { "2", "3", "4" });

            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(
                this,
                12,
                "PMO",
                field11003,
                valDescForField11003,
                constraintForField11003,
                true, false);
        }

        /// <summary>
        /// If Field 11.003 (AOD) contains a “0”, “1”, or “2” then
        /// Field 11.013 (CONT) may be populated.
        /// </summary>
        protected virtual void AddTest_11_013_Conditional()
        {
            var field11003 = GetAllFieldsByNumber<ValueTaggedField>(3).FirstOrDefault();
            var valDescForField11003 = new Info_11_003_AOD_2013();
            var constraintForField11003 = new MemberOf(new List<string> { "0", "1", "2" });

            // The first trailing flag is false here and in the 11.014 test, while the 11.008 and
            // 11.012 tests pass true.
            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(
                this,
                13,
                "CONT",
                field11003,
                valDescForField11003,
                constraintForField11003,
                false, false);
        }

        /// <summary>
        /// If Field 11.003 (AOD) contains a “0”, “1”, or “2” then
        /// Field 11.014 (CDC) may be populated.
        /// </summary>
        protected virtual void AddTest_11_014_Conditional()
        {
            var field11003 = GetAllFieldsByNumber<ValueTaggedField>(3).FirstOrDefault();
            var valDescForField11003 = new Info_11_003_AOD_2013();
            // Uses the same value set and flags as the 11.013 test; only the target field number
            // and mnemonic differ.
            var constraintForField11003 = new MemberOf(new List<string> { "0", "1", "2" });

            RecordLevelTester.AddTestCondFieldPresentThenValueConstraint(
                this,
                14,
                "CDC",
                field11003,
                valDescForField11003,
                constraintForField11003,
                false, false);
        }

        /// <summary>
        /// The listed fields are dynamically aggregated into Track information when TCC is present and >1.
        /// The remaining TCC value determines the numbers of occurrences of these additional Tagged Fields 
        /// added to produce the Track concatenation when TCC contains a value >1.
        /// The TRK value provides the Actual Track Number of the extraneous Track, e.g., 2 -16; 3-32; etc.
        /// This test tests for validity of the dependent field.
        /// </summary>
        protected virtual void AddTest_11_0XX_TRK_ConditionalandDependent(List<ValueDescriptions> listOfValueDescriptions)
        {
            // The FieldNumber values of these two count descriptions drive both the field lookups
            // and the test names, so the lookups follow whatever numbers these classes carry.
            var ValueDescForField11012 = new Info_11_012_TRC_2013();
            var ValueDescForField11014 = new Info_11_014_CHC_2013();
            foreach (var ValueDescForField_11_0XX_TRK in listOfValueDescriptions)
            {
                // The name combines both count mnemonics with the track description's TestTitle,
                // giving one conditional test per entry in the list.
                var testName = TestNameFormat($"Conditional-{ValueDescForField11012.Mnemonic}-" +
                    $"{ValueDescForField11014.Mnemonic}-{ValueDescForField_11_0XX_TRK.TestTitle()}");
                var field11012 = GetAllFieldsByNumber(ValueDescForField11012.FieldNumber).FirstOrDefault();
                var field11014 = GetAllFieldsByNumber(ValueDescForField11014.FieldNumber).FirstOrDefault();
                var field11_0XX_TRK = GetAllFieldsByNumber(ValueDescForField_11_0XX_TRK.FieldNumber).FirstOrDefault();

                // Reads one information item from each count field, at positions (0, 4) and (0, 5)
                // respectively.
                var informationItem_11012 = SubFieldUtilities.GetInformationItemAt(field11012, 0, 4);
                var informationItem_11014 = SubFieldUtilities.GetInformationItemAt(field11014, 0, 5);
                // Collects the track field's items at position 1; the inner loop tests these items
                // one by one.
                var informationItems_Field_11_0XX_TRK = SubFieldUtilities.GetInformationItemsAt(field11_0XX_TRK, 1);

                // Presence of the current track field, looked up by the description's FieldNumber.
                var conditionalA = new CondFieldPresent(this, RecordType, ValueDescForField_11_0XX_TRK.FieldNumber);
                //Field 11.012 contains a value greater than one or
                //Field 11.014 contains a value greater than one.
                var conditionalB1 = new CondValueTest(new GreaterThan("1"), informationItem_11012, ValueDescForField11012);
                var conditionalB2 = new CondValueTest(new GreaterThan("1"), informationItem_11014, ValueDescForField11014);
                // Groups the two greater-than-1 tests on the count items, created without the
                // extra flag used at the item-level group below.
                var conditionalBGroup = new ConditionGroup(new List<IConditional> { conditionalB1, conditionalB2 });

                var conditionalC = new CondInfoItemsPresent(field11_0XX_TRK, ValueDescForField_11_0XX_TRK);

                // The count group is passed first, the track field's presence second and item
                // presence third. The test reads: if a count is greater than 1, then if the track
                // field is present, its information items must be present.
                Results.Add(ConditionalTests.TestIfAThenIfBThenC(testName,
                    conditionalBGroup, conditionalA, conditionalC));

                // Each track item is compared against both count items through ListLessThan. The
                // two comparisons are combined in a ConditionGroup created with its flag set to
                // true.
                foreach (var informationItemField_11_0XX_TRK in informationItems_Field_11_0XX_TRK)
                {
                    var valueDependentTest = informationItemField_11_0XX_TRK.TestNameFormat("Value-Dependent");
                    var condFor12 = new CondValueTest(
                        new ListLessThan(informationItem_11012, ValueDescForField11012),
                        informationItemField_11_0XX_TRK,
                        ValueDescForField_11_0XX_TRK);
                    var condFor14 = new CondValueTest(
                        new ListLessThan(informationItem_11014, ValueDescForField11014),
                        informationItemField_11_0XX_TRK,
                        ValueDescForField_11_0XX_TRK);
                    var condGroup = new ConditionGroup(new List<IConditional> { condFor12, condFor14 }, true);
                    // These results go on the information item rather than the record's Results,
                    // so they are reported with the item being judged.
                    informationItemField_11_0XX_TRK.Results.Add(ConditionalTests.TestConditional(
                        valueDependentTest, condGroup));
                }
            }
        }

        // Adds two tests for one of fields 32–34: a presence check relative to field 26, and a
        // value test on the DII description's field.
        protected virtual void AddTest_11_0XX_Conditional(uint fieldNumber, string mnemonic)
        {
            RecordLevelTester.AddTestConditionalFieldPresent(this, fieldNumber, mnemonic, 26, "VCD", false, false);

            // The description here is Info_11_025_DII_2013, so the lookup and the value test use
            // that class's FieldNumber. The 11026 variable names do not change which field is
            // read.
            var valDescForField11026 = new Info_11_025_DII_2013();
            var field11026 = GetAllFieldsByNumber(valDescForField11026.FieldNumber).FirstOrDefault();
            var informationItem_11026 = SubFieldUtilities.GetInformationItemAt(field11026, 0, 0);

            var condFor11026 = new CondValueTest(new Equals("1"), informationItem_11026,
                valDescForField11026);
            // "VOC" is a literal in the name; only the given mnemonic and the description's
            // mnemonic vary between calls.
            var testName = TestNameFormat($"Conditional-{"VOC"}-{mnemonic}-{valDescForField11026.Mnemonic}");
            var condA = new CondFieldPresent(this, RecordType, valDescForField11026.FieldNumber);
            var condB = new CondFieldPresent(this, RecordType, fieldNumber);
            // If either the described field or the given field is present, the described field's
            // item at (0, 0) must equal "1".
            var condAorB = new ConditionGroup(new List<IConditional> { condA, condB }, true);
            Results.Add(ConditionalTests.TestIfThen(testName, condAorB, condFor11026));
        }

        protected virtual void AddTest_11_022_Conditional()
        {
            // Builds the test: if the RDI-described field is present, then if field 22 is present,
            // the RDI item at (0, 0) must equal "1".
            var valDescForField11021 = new Info_11_021_RDI_2013();
            var field11021 = GetAllFieldsByNumber(valDescForField11021.FieldNumber).FirstOrDefault();
            var informationItem_11021 = SubFieldUtilities.GetInformationItemAt(field11021, 0, 0);
            var condFor11021 = new CondValueTest(new Equals("1"), informationItem_11021, valDescForField11021);

            var condA = new CondFieldPresent(this, RecordType, valDescForField11021.FieldNumber);
            var condB = new CondFieldPresent(this, RecordType, 22);
            // "RED" and "RDD" are literals; only the RDI part of the name comes from the
            // description.
            var testName = TestNameFormat($"Conditional-{"RED"}-{"RDD"}-{valDescForField11021.Mnemonic}");

            Results.Add(ConditionalTests.TestIfAThenIfBThenC(testName, condA, condB, condFor11021));
        }

        protected virtual void AddTest_11_024_Conditional()
        {
            var valDescForField11023 = new Info_11_023_DCI_2013();
            var field11023 = GetAllFieldsByNumber(valDescForField11023.FieldNumber).FirstOrDefault();
            var informationItem_11023 = SubFieldUtilities.GetInformationItemAt(field11023, 0, 0);

            // Two registrations on the same DCI item. Value "1" is tied to field 24 (DCD) being
            // present. Value "0" is registered again with three extra flags (false, false, true);
            // RecordLevelTester decides what those flags change.
            RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(
                this, informationItem_11023, valDescForField11023,
                new Equals("1"), 24, "DCD");

            RecordLevelTester.AddTestCondValueConstraintThenFieldPresent(
                this, informationItem_11023, valDescForField11023,
                new Equals("0"), 24, "DCD", false, false, true);
        }

        protected virtual void AddTest_11_026_Conditional()
        {
            // Same shape as the field 22 test: if the DII-described field is present, then if
            // field 26 is present, its item at (0, 0) must equal "1".
            var valDescForField11025 = new Info_11_025_DII_2013();
            var field11025 = GetAllFieldsByNumber(valDescForField11025.FieldNumber).FirstOrDefault();
            var informationItem_11025 = SubFieldUtilities.GetInformationItemAt(field11025, 0, 0);

            var condFor11025 = new CondValueTest(new Equals("1"), informationItem_11025,
                valDescForField11025);
            var testName = TestNameFormat($"Conditional-{"VOC"}-{"VCD"}-{valDescForField11025.Mnemonic}");
            var condA = new CondFieldPresent(this, RecordType, valDescForField11025.FieldNumber);
            var condB = new CondFieldPresent(this, RecordType, 26);
            Results.Add(ConditionalTests.TestIfAThenIfBThenC(testName, condA, condB, condFor11025));
        }

        protected virtual void AddTest_11_028_Conditional()
        {
            // Same shape again, with Info_11_027_DII_2013 and field 28; "OCON" and "OCD" are
            // literals in the name.
            var valDescForField11027 = new Info_11_027_DII_2013();
            var field11027 = GetAllFieldsByNumber(valDescForField11027.FieldNumber).FirstOrDefault();
            var informationItem_11027 = SubFieldUtilities.GetInformationItemAt(field11027, 0, 0);

            var condFor11027 = new CondValueTest(new Equals("1"), informationItem_11027,
                valDescForField11027);
            var testName = TestNameFormat($"Conditional-{"OCON"}-{"OCD"}-{valDescForField11027.Mnemonic}");
            var condA = new CondFieldPresent(this, RecordType, valDescForField11027.FieldNumber);
            var condB = new CondFieldPresent(this, RecordType, 28);
            Results.Add(ConditionalTests.TestIfAThenIfBThenC(testName, condA, condB, condFor11027));
        }
        #endregion

        // Picks between two expectations on the EFR and DATA fields, depending on whether the AOD
        // field equals "5".
        protected virtual void AddTestConditionalEfrData()
        {
            var ValueDescForField11994 = new Info_XX_994_EFR_2013(RecordType);
            var ValueDescForField11999 = new Info_XX_999_DATA_2011(RecordType, ShortDesc);
            var ValueDescForField11003 = new Info_11_003_AOD_2013();
            // Unlike the other helpers, this fetches the field with GetFirstOccurrenceByNumber and
            // passes the whole field, not an information item, to CondValueTest.
            var field11003 = GetFirstOccurrenceByNumber<ValueTaggedField>(ValueDescForField11003.FieldNumber);
            var condForValue5 = new CondValueTest(new Equals("5"), field11003, ValueDescForField11003);

            var testName = TestNameFormat($"Conditional-{ValueDescForField11003.Mnemonic}-{ValueDescForField11994.Mnemonic}-{ValueDescForField11999.Mnemonic}");

            var condA = new CondFieldPresent(this, RecordType, ValueDescForField11994.FieldNumber);

            var condB = new CondFieldPresent(this, RecordType, ValueDescForField11999.FieldNumber);

            // These two presence conditions are built with an extra true argument. condC groups
            // them with its flag set to true and is the expectation when AOD is "5".
            var condANCB = new CondFieldPresent(this, RecordType, ValueDescForField11994.FieldNumber, true);

            var condNotB = new CondFieldPresent(this, RecordType, ValueDescForField11999.FieldNumber, true);

            var condC = new ConditionGroup(new List<IConditional> { condANCB, condNotB }, true);

            // condD groups the plain presence conditions with flags false and true and is the
            // expectation in every other case, including when field 3 is missing, if CondValueTest
            // treats that as not met.
            var condD = new ConditionGroup(new List<IConditional> { condA, condB }, false, true);

            // TestIfThenElse checks condC when condForValue5 holds and condD when it does not.
            Results.Add(ConditionalTests.TestIfThenElse
                (testName, condForValue5, condC, condD));
        }
        #endregion

        #region Record Specific Field description tests not covered in conditional driven tests
        // Supplies the occurrence table to the tester. Field 9 is the only mandatory field beyond
        // 1–4, and 100–900 appear in none of the lists. The cast requires RecordLevelTester to be
        // a RecordLevelTests_An2013; any other tester type makes the cast throw
        // InvalidCastException.
        protected void FieldOccurrences()
        {
            var mandatory = new List<uint> { 1, 2, 3, 4, 9 };
            var optional = new List<uint> { 5, 6, 7, 8, };
            optional.AddRange(ListUtilities.GetListFromRange(10, 14));
            optional.AddRange(ListUtilities.GetListFromRange(21, 28));
            optional.AddRange(ListUtilities.GetListFromRange(32, 38));
            optional.AddRange(new List<uint> { 51, 902 });
            // This range covers 993 to 997, including 995 and 996, which Refine maps to
            // Field_XX_995_An2011 and a HAS description.
            optional.AddRange(ListUtilities.GetListFromRange(993, 997));
            optional.AddRange(new List<uint> { 999 });

            // The reserved ranges repeat those that Refine maps to Reserved, so the two must be
            // changed together.
            var reserved = ListUtilities.GetListFromRange(15, 20);
            reserved.AddRange(ListUtilities.GetListFromRange(29, 31));
            reserved.AddRange(ListUtilities.GetListFromRange(39, 50));
            reserved.AddRange(ListUtilities.GetListFromRange(52, 99));
            reserved.Add(901);
            reserved.AddRange(ListUtilities.GetListFromRange(903, 992));
            // 998 is reserved here and is also mapped to Reserved in Refine, even though a
            // Field_XX_998_An2011 type is listed for serialization.
            reserved.Add(998);

            ((RecordLevelTests_An2013)RecordLevelTester).FieldOccurrencesDetailed(this, mandatory, optional, reserved, null, null, null, "");
        }
        #endregion
    }
}
