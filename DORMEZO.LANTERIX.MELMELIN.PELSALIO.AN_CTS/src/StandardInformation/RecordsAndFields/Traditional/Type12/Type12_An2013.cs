/*
 * Models a record of type 12 (its Description reads "Forensic dental and oral record") on top of
 * TaggedRecord. Refine turns each raw field into a typed object chosen by field number: a
 * dedicated field class, a ValueTaggedField wrapping an Info description, a Reserved placeholder,
 * or an UndefinedTaggedField. Test runs the base tests first, then the field-occurrence check,
 * three record-level checks and six conditional tests, each adding to the shared Results
 * collection. The XmlInclude list names the concrete field and Info types so XML serialization can
 * handle them when they are held through base-type references.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12
{
    /// <summary>
    /// XmlSerializer only serializes derived types it has been told about, so every class Refine
    /// can return, and every Info type it wraps, is listed here; adding a new branch to Refine
    /// without a matching XmlInclude would make serialization of that field fail.
    /// </summary>
    [XmlInclude(typeof(Field_12_003_FDS_An2013))]
    [XmlInclude(typeof(Field_12_006_DSI_An2013))]
    [XmlInclude(typeof(Field_12_007_ODES_An2013))]
    [XmlInclude(typeof(Field_12_008_TDES_An2013))]
    [XmlInclude(typeof(Field_12_009_HDD_An2013))]
    [XmlInclude(typeof(Field_12_010_TDD_An2013))]
    [XmlInclude(typeof(Field_12_011_MDD_An2013))]
    [XmlInclude(typeof(Field_12_012_DSTI_An2013))]
    [XmlInclude(typeof(Info_12_004_SRC_2013))]
    [XmlInclude(typeof(Info_12_020_COM_2013))]
    [XmlInclude(typeof(Info_10_047_CON_2013))]
    [XmlInclude(typeof(Info_12_999_DATA_2013))]
    [XmlInclude(typeof(Field_12_990_T10C_An2013))]
    [XmlInclude(typeof(Field_12_991_T22C_An2013))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2013))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_XX_992_T2C_2013))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Info_XX_994_EFR_2013))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    public class Type12_An2013 : TaggedRecord
    {
        /// <summary>
        /// Sets the fixed identity of the record before any data is attached.
        /// </summary>
        public Type12_An2013()
        {
            Description = "Forensic dental and oral record";
            // The chained assignment stores 12 in RecordTypeNumber and then the same value in
            // RecordType. Refine passes RecordTypeNumber into several Info constructors, so it
            // must be set first.
            RecordType = RecordTypeNumber = 12;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so Description and the record type are already
        /// set when the raw bytes are assigned to Data.
        /// </summary>
        public Type12_An2013(byte[] input)
            : this()
        {
            Data = input;
        }

        /// <summary>
        /// Maps one parsed field to its typed form using only FieldNumber, checked in ascending
        /// order. A null argument yields an UndefinedTaggedField built without a source field. A
        /// non-null field that is not a TraditionalField throws InvalidCastException at the first
        /// cast. Numbers that match no branch fall through to UndefinedTaggedField: for example 150
        /// lies in 48..199 and becomes Reserved, while 500 (between 200 and 900) or 1000 matches
        /// nothing and becomes UndefinedTaggedField; so does 0.
        /// </summary>
        public override TaggedField Refine(TaggedField field)
        {
            if (field == null)
            {
                return new UndefinedTaggedField();
            }

            TaggedField retVal;

            if (((TraditionalField)field).FieldNumber == 1)
            {
                // Fields 1, 2, 992, 993, 994 and 996 use Info types whose constructors take the
                // record type number (12 here). Fields 4, 20, 47 and 999 use Info types
                // constructed without it.
                retVal = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordTypeNumber));
            }
            else if (((TraditionalField)field).FieldNumber == 2)
            {
                retVal = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordTypeNumber));
            }
            else if (((TraditionalField)field).FieldNumber == 3)
            {
                retVal = new Field_12_003_FDS_An2013(field);
            }
            else if (((TraditionalField)field).FieldNumber == 4)
            {
                retVal = new ValueTaggedField(field, new Info_12_004_SRC_2013());
            }
            else if (((TraditionalField)field).FieldNumber == 5)
            {
                // The numbers mapped to Reserved here and in the later range branches (5, 13..19,
                // 21..46, 48..199, 901, 903..989, 997) are the same ranges FieldOccurrences builds
                // into its reserved list, so a change here needs a matching change there.
                retVal = new Reserved(field);
            }
            else if (((TraditionalField)field).FieldNumber == 6)
            {
                retVal = new Field_12_006_DSI_An2013(field);
            }
            else if (((TraditionalField)field).FieldNumber == 7)
            {
                retVal = new Field_12_007_ODES_An2013(field);
            }
            else if (((TraditionalField)field).FieldNumber == 8)
            {
                retVal = new Field_12_008_TDES_An2013(field);
            }
            else if (((TraditionalField)field).FieldNumber == 9)
            {
                retVal = new Field_12_009_HDD_An2013(field);
            }
            else if (((TraditionalField)field).FieldNumber == 10)
            {
                retVal = new Field_12_010_TDD_An2013(field);
            }
            else if (((TraditionalField)field).FieldNumber == 11)
            {
                retVal = new Field_12_011_MDD_An2013(field);
            }
            else if (((TraditionalField)field).FieldNumber == 12)
            {
                retVal = new Field_12_012_DSTI_An2013(field);
            }
            else if (((TraditionalField)field).FieldNumber >= 13 && ((TraditionalField)field).FieldNumber <= 19)
            {
                retVal = new Reserved(field);
            }
            else if (((TraditionalField)field).FieldNumber == 20)
            {
                retVal = new ValueTaggedField(field, new Info_12_020_COM_2013());
            }
            else if (((TraditionalField)field).FieldNumber >= 21 && ((TraditionalField)field).FieldNumber <= 46)
            {
                retVal = new Reserved(field);
            }
            else if (((TraditionalField)field).FieldNumber == 47)
            {
                // Field 47 reuses an Info class from the type 10 descriptions rather than a type
                // 12 one.
                retVal = new ValueTaggedField(field, new Info_10_047_CON_2013());
            }
            else if (((TraditionalField)field).FieldNumber >= 48 && ((TraditionalField)field).FieldNumber <= 199)
            {
                retVal = new Reserved(field);
            }
            else if (((TraditionalField)field).FieldNumber == 901)
            {
                retVal = new Reserved(field);
            }
            else if (((TraditionalField)field).FieldNumber == 902)
            {
                retVal = new Field_XX_902_ANN_An2013(field);
            }
            else if (((TraditionalField)field).FieldNumber >= 903 && ((TraditionalField)field).FieldNumber <= 989)
            {
                retVal = new Reserved(field);
            }
            else if (((TraditionalField)field).FieldNumber == 990)
            {
                retVal = new Field_12_990_T10C_An2013(field);
            }
            else if (((TraditionalField)field).FieldNumber == 991)
            {
                retVal = new Field_12_991_T22C_An2013(field);
            }
            else if (((TraditionalField)field).FieldNumber == 992)
            {
                retVal = new ValueTaggedField(field, new Info_XX_992_T2C_2013(RecordTypeNumber));
            }
            else if (((TraditionalField)field).FieldNumber == 993)
            {
                retVal = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordTypeNumber));
            }
            else if (((TraditionalField)field).FieldNumber == 994)
            {
                retVal = new ValueTaggedField(field, new Info_XX_994_EFR_2013(RecordTypeNumber));
            }
            else if (((TraditionalField)field).FieldNumber == 995)
            {
                retVal = new Field_XX_995_An2011(field);
            }
            else if (((TraditionalField)field).FieldNumber == 996)
            {
                retVal = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordTypeNumber));
            }
            else if (((TraditionalField)field).FieldNumber == 997)
            {
                retVal = new Reserved(field);
            }
            else if (((TraditionalField)field).FieldNumber == 998)
            {
                retVal = new Field_XX_998_An2011(field);
            }
            else if (((TraditionalField)field).FieldNumber == 999)
            {
                retVal = new ValueTaggedField(field, new Info_12_999_DATA_2013());
            }
            else
            {
                // Anything not claimed above, including the gap 200..900 and numbers past 999, is
                // kept as undefined rather than rejected.
                retVal = new UndefinedTaggedField(field);
            }

            return retVal;
        }

        /// <summary>Performs validation testing for proper file formatting, including field
        /// and subfield testing.  All test results are added to the instance protected field
        /// Results</summary>
        public override void Test()
        {
            // Base tests run before the type 12 specific checks, so their results come first in
            // Results.
            base.Test();
            // Runs the per-field occurrence rules before the cross-field checks below.
            FieldOccurrences();

            // Asserts that field 001 equals the record length
            TraditionalCts.RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");

            // Asserts the last field is the data field
            TraditionalCts.FieldLevelTester.Field999Last(this);

            // Asserts the record has a proper hash, if computable
            TraditionalCts.RecordLevelTester.AddTestIsHashOfData(this, new Info_12_999_DATA_2013());

            // The six conditional tests are independent of each other; each appends exactly one
            // result to Results.
            AddTestConditionalTdd();
            AddTestConditionalToet();
            AddTestConditionalTtet();
            AddTestConditionalEfr();
            AddTestConditionalEfrData();
            AddTestConditionalHarc();
        }

        protected void AddTestConditionalEfr()
        {
            var testName = TestNameFormat("Conditional-EFR-HARC");
            var field009 = GetFirstOccurrenceByNumber<TraditionalField>(9);
            // Takes information item 0 of every subfield of the first field 9 occurrence, so the
            // value test sees one candidate per subfield rather than only the first subfield.
            var fld009Vals = field009.SubFields.Select(sf => sf.GetInformationItemAt<InformationItem>(0)).ToList<IHasValueDescription>();

            var cond009Val008 = new CondValueTest(new Equals("8.1.3.10"), fld009Vals, 12, 9, "HARC");
            var condFld994Present = new CondFieldPresent(this, 12, 994);
            Results.Add(ConditionalTests.TestIfThen(testName, condFld994Present, cond009Val008));
        }

        /// <summary>
        /// Adds a one-way if-then result. A record with 999 but no 994 satisfies it, while 994
        /// without 999 fails it.
        /// </summary>
        protected void AddTestConditionalEfrData()
        {
            // Conditional-EFR-DATA: if 12.994 is present, 12.999 must be present
            var testName = TestNameFormat("Conditional-EFT-DATA");
            var condFld994Present = new CondFieldPresent(this, 12, 994);
            var condFld999Present = new CondFieldPresent(this, 12, 999, true);
            Results.Add(ConditionalTests.TestIfThen(testName, condFld994Present, condFld999Present));
        }

        protected void AddTestConditionalHarc()
        {
            // Conditional-HARC-EFR-DATA: if 12.009 = 8.1.3.10, 12.994 and 12.999 must be present
            var testName = TestNameFormat("Conditional-HARC-EFR-DATA");
            var field009 = GetFirstOccurrenceByNumber<TraditionalField>(9);
            var fld009Vals = field009.SubFields.Select(sf => sf.GetInformationItemAt<InformationItem>(0)).ToList<IHasValueDescription>();

            var cond009Val008 = new CondValueTest(new Equals("8.1.3.10"), fld009Vals, 12, 9, "HARC");
            var condFld994Pr = new CondFieldPresent(this, 12, 994);
            var condFld999Pr = new CondFieldPresent(this, 12, 999);
            var condFld9949999Present = new ConditionGroup(new List<IConditional> { condFld994Pr, condFld999Pr });
            Results.Add(ConditionalTests.TestIfThen(testName, cond009Val008, condFld9949999Present));
        }

        /// <summary>
        /// One-way rule: if field 10 is absent, the result is satisfied whatever 7 and 8 contain.
        /// </summary>
        protected void AddTestConditionalTdd()
        {
            // Conditional-TDD-ODES-TDES:  If 12.010 Is Present Then 12.007 Must Be Present And 12.008 Must Be Present
            var testName = TestNameFormat("Conditional-TDD-ODES-TDES");
            var condTDD = new CondFieldPresent(this, 12, 10);
            var condODES = new CondFieldPresent(this, 12, 7);
            var condTDES = new CondFieldPresent(this, 12, 8);
            // Both presence checks are grouped, so field 10 without field 8 fails even when field
            // 7 is present.
            var condODESAndTDES = new ConditionGroup(new List<IConditional> { condODES, condTDES});
            Results.Add(ConditionalTests.TestIfThen(testName, condTDD, condODESAndTDES));
        }

        /// <summary>
        /// Builds an if-and-only-if result between the OSNC value of field 7 and the presence of
        /// item 3 (TOET) in any subfield of field 10.
        /// </summary>
        protected void AddTestConditionalToet()
        {
            // Conditional-TOET-OSNC:  The 12.010 TOET Item Is Present If And Only If The 12.007 OSNC Item = ”None”
            var testName = TestNameFormat("Conditional-TOET-OSNC");
            var field007 = GetFirstOccurrenceByNumber<TraditionalField>(7);
            var field010 = GetFirstOccurrenceByNumber<TraditionalField>(10);
            // Takes the information item addressed by (0, 1) in the first field 7 occurrence and
            // compares it against "None".
            var info101007day = field007.GetInformationItemAt<InformationItem>(0, 1);
            var cond007Val101None = new CondValueTest(new Equals("None", true), info101007day, 12, 7, "OSNC");

            // Scans field 10 subfield by subfield until one has item 3 present, so a single
            // subfield with TOET makes the condition true.
            var idx = 0;
            var condCertYear = new CondInfoItemPresentByIdx(field010, idx, 3, "TOET");
            foreach (var sf in field010.SubFields)
            {
                ++idx;
                if (condCertYear.Status)
                {
                    break;
                }
                // Trace with three subfields where only subfield 1 has TOET: index 0 is built and
                // is false. The first pass sets idx to 1, sees false and rebuilds for index 1,
                // which is true. The second pass sets idx to 2, sees true and breaks, leaving the
                // index 1 condition in place. When no subfield has TOET, the condition from the
                // final loop pass is used.
                condCertYear = new CondInfoItemPresentByIdx(field010, idx, 3, "TOET");
            }

            Results.Add(ConditionalTests.TestIfAndOnlyIf(testName, cond007Val101None, condCertYear));
        }

        /// <summary>
        /// Builds an if-and-only-if result between the pair (field 7 OSNC equals "None" and field 8
        /// present) and item 5 (TTET) in field 10.
        /// </summary>
        protected void AddTestConditionalTtet()
        {
            // Conditional-TTET-OSNC-TDES:	The 12.010 TTET Item Is Present If And Only If The 12.007 OSNC Item = ”None” And 12.008 Is Present
            var testName = TestNameFormat("Conditional-TTET-OSNC-TDES");
            var field007 = GetFirstOccurrenceByNumber<TraditionalField>(7);   // ODES
            var field010 = GetFirstOccurrenceByNumber<TraditionalField>(10);  // TDD
            var info101007day = field007.GetInformationItemAt<InformationItem>(0, 1);
            var cond007Val101None = new CondValueTest(new Equals("None"), info101007day, 12, 7, "OSNC");
            var cond008Present = new CondFieldPresent(this, 12, 8, true);
            // Both conditions are grouped, so OSNC being "None" alone is not enough when field 8
            // is missing.
            var cond0078None008 = new ConditionGroup(new List<IConditional> { cond007Val101None, cond008Present });

            // Unlike the TOET scan, this loop keeps going while Status is true and stops at the
            // first subfield whose condition is false. The result is therefore true only when
            // every subfield it reaches passes, and it holds the first failing subfield otherwise.
            var idx = 0;
            var condCertYear = new CondInfoItemPresentByIdx(field010, idx, 5, "TTET", true);
            foreach (var sf in field010.SubFields)
            {
                ++idx;
                if (!condCertYear.Status)
                {
                    break;
                }
                // Trace with three subfields where subfield 1 lacks TTET: index 0 passes. The
                // first pass moves to index 1 and rebuilds, which fails. The second pass sees
                // false and breaks, so the failing index 1 condition is the one tested.
                condCertYear = new CondInfoItemPresentByIdx(field010, idx, 5, "TTET", true);
            }

            Results.Add(ConditionalTests.TestIfAndOnlyIf(testName, cond0078None008, condCertYear));
        }

        /// <summary>
        /// Builds three lists of field numbers and passes them, plus null for the remaining list
        /// arguments and an empty string, to FieldOccurrencesDetailed. The first list holds 1, 2, 4
        /// and 6; the second holds 3, the 7..12 range, 20, 47, 902, the 990..996 range, 998 and
        /// 999; the third holds the same numbers Refine maps to Reserved. The tester is cast
        /// through object to RecordLevelTests_An2013, which skips the compile-time conversion
        /// check, so a tester of another type throws InvalidCastException at run time.
        /// </summary>
        protected void FieldOccurrences()
        {
            var required = new List<uint>{ 1, 2, 4, 6 };
            var required1 = new List<uint> { 3 };
            required1.AddRange(ListUtilities.GetListFromRange(7, 12));
            required1.AddRange(new List<uint> { 20, 47, 902 });
            required1.AddRange(ListUtilities.GetListFromRange(990, 996));
            required1.AddRange(new List<uint> { 998, 999 });
            // Kept in step with the Reserved branches in Refine, so that Refine and this check
            // treat the same numbers as reserved.
            var reserved = new List<uint> { 5 };
            reserved.AddRange(ListUtilities.GetListFromRange(13, 19));
            reserved.AddRange(ListUtilities.GetListFromRange(21, 46));
            reserved.AddRange(ListUtilities.GetListFromRange(48, 199));
            reserved.Add(901);
            reserved.AddRange(ListUtilities.GetListFromRange(903, 989));
            reserved.Add(997);

            ((RecordLevelTests_An2013)(object)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, required, required1, reserved, null, null, null, "");
        }
    }
}
