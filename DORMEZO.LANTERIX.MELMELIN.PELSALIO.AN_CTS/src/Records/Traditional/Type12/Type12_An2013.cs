/*
 * Validates and builds a tagged record of type 12, which its description calls a forensic dental
 * and oral record. Refine turns each parsed generic field into a typed field chosen by its field
 * number, and rejects any field whose number has no branch or whose record type is not 12. Test
 * runs the base tests and then a fixed list of record-level checks: field occurrence, field order,
 * length, hash and several conditional rules between fields. Each check appends its outcome to the
 * shared Results collection, so results appear in the order the checks are called.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12
{
    /// <summary>
    /// These attributes register each concrete field and information-item type with XmlSerializer,
    /// so the record can be serialized when its fields are held as base-class references; a new
    /// field type returned by Refine also needs an entry here.
    /// </summary>
    [XmlInclude(typeof(Info_12_020_COM_2013))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2013))]
    [XmlInclude(typeof(Field_12_990_T10C_An2013))]
    [XmlInclude(typeof(InvalidFormat))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Field_12_003_FDS_An2013))]
    [XmlInclude(typeof(Info_12_004_SRC_2013))]
    [XmlInclude(typeof(Field_12_006_DSI_An2013))]
    [XmlInclude(typeof(Field_12_007_ODES_An2013))]
    [XmlInclude(typeof(Field_12_008_TDES_An2013))]
    [XmlInclude(typeof(Field_12_009_HDD_An2013))]
    [XmlInclude(typeof(Field_12_010_TDD_An2013))]
    [XmlInclude(typeof(Field_12_011_MDD_An2013))]
    [XmlInclude(typeof(Field_12_012_DSTI_An2013))]
    [XmlInclude(typeof(Info_10_047_CON_2013))]
    [XmlInclude(typeof(Field_12_991_T22C_An2013))]
    [XmlInclude(typeof(Info_XX_992_T2C_2013))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Info_XX_994_EFR_2013))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Info_XX_999_DATA_2011))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    public class Type12_An2013 : TaggedRecord
    {
        /// <summary>
        /// Used in Refine both to build the typed information items and to check that an incoming
        /// field really belongs to a type 12 record.
        /// </summary>
        public const int RecordTypeNumber = 12;
        /// <summary>
        /// Sets the description and the record type number that every other constructor relies on.
        /// </summary>
        public Type12_An2013()
        {
            Description = "Forensic dental and oral record";
            RecordType = (uint)Type12_An2013.RecordTypeNumber;
        }

        /// <summary>
        /// Chains to the default constructor first, so the description and record type are set
        /// before the raw bytes are assigned.
        /// </summary>
        public Type12_An2013(byte[] input)
            : this()
        {
            Data = input;
        }

        //*******************************************************
        /// <summary>
        ///  Refine types based on types that are 'contained' - needed because inheritance of inner classes not well supported
        /// </summary>
        public override TaggedField Refine(TaggedField field)
        {
            //bail out early
            if (field is InvalidFormat)
            {
                // Returns an already-rejected field unchanged, so refining it a second time does
                // not wrap one InvalidFormat inside another.
                return field;
            }

            //if not none of the above, check all fields
            TaggedField nField = null;
            // Chooses a typed field by field number alone; the record type is checked only
            // afterwards. For example, 15 falls in the 13 to 19 range and becomes Reserved, while
            // 200 matches no branch and leaves nField null. Fields 1, 2 and 992 to 996 pass the
            // constant record number into their information items, but 999 uses this.RecordType
            // and the label "Dental Chart Data".
            if (field.FieldNumber == 1) { nField = new ValueTaggedField(field, new Info_XX_001_LEN_2013(Type12_An2013.RecordTypeNumber)); }
            else if (field.FieldNumber == 2) { nField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(Type12_An2013.RecordTypeNumber)); }
            else if (field.FieldNumber == 3) { nField = new Field_12_003_FDS_An2013(field); }
            else if (field.FieldNumber == 4) { nField = new ValueTaggedField(field, new Info_12_004_SRC_2013()); }
            else if (field.FieldNumber == 5) { nField = new Reserved(field); }
            else if (field.FieldNumber == 6) { nField = new Field_12_006_DSI_An2013(field); }
            else if (field.FieldNumber == 7) { nField = new Field_12_007_ODES_An2013(field); }
            else if (field.FieldNumber == 8) { nField = new Field_12_008_TDES_An2013(field); }
            else if (field.FieldNumber == 9) { nField = new Field_12_009_HDD_An2013(field); }
            else if (field.FieldNumber == 10) { nField = new Field_12_010_TDD_An2013(field); }
            else if (field.FieldNumber == 11) { nField = new Field_12_011_MDD_An2013(field); }
            else if (field.FieldNumber == 12) { nField = new Field_12_012_DSTI_An2013(field); }
            else if ((field.FieldNumber >= 13) && (field.FieldNumber <= 19)) { nField = new Reserved(field); }
            else if (field.FieldNumber == 20) { nField = new ValueTaggedField(field, new Info_12_020_COM_2013()); }
            else if ((field.FieldNumber >= 21) && (field.FieldNumber <= 46)) { nField = new Reserved(field); }
            else if (field.FieldNumber == 47) { nField = new ValueTaggedField(field, new Info_10_047_CON_2013()); }
            else if ((field.FieldNumber >= 48) && (field.FieldNumber <= 199)) { nField = new Reserved(field); }
            else if (field.FieldNumber == 901) { nField = new Reserved(field); }
            else if (field.FieldNumber == 902) { nField = new Field_XX_902_ANN_An2013(field); }
            else if ((field.FieldNumber >= 903) && (field.FieldNumber <= 989)) { nField = new Reserved(field); }
            else if (field.FieldNumber == 990) { nField = new Field_12_990_T10C_An2013(field); }
            else if (field.FieldNumber == 991) { nField = new Field_12_991_T22C_An2013(field); }
            else if (field.FieldNumber == 992) { nField = new ValueTaggedField(field, new Info_XX_992_T2C_2013(Type12_An2013.RecordTypeNumber)); }
            else if (field.FieldNumber == 993) { nField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(Type12_An2013.RecordTypeNumber)); }
            else if (field.FieldNumber == 994) { nField = new ValueTaggedField(field, new Info_XX_994_EFR_2013(Type12_An2013.RecordTypeNumber)); }
            else if (field.FieldNumber == 995) { nField = new Field_XX_995_An2011(field); }
            else if (field.FieldNumber == 996) { nField = new ValueTaggedField(field, new Info_XX_996_HAS_2011(Type12_An2013.RecordTypeNumber)); }
            else if (field.FieldNumber == 997) { nField = new Reserved(field); }//Reserved
            else if (field.FieldNumber == 998) { nField = new Field_XX_998_An2011(field); }
            else if (field.FieldNumber == 999) { nField = new ValueTaggedField(field, new Info_XX_999_DATA_2011(this.RecordType, "Dental Chart Data")); }

            // A field number alone can be valid in many record types, so a field is accepted only
            // when its own record type is 12.
            bool recordMatches = field.RecordType == Type12_An2013.RecordTypeNumber;

            //do not match just on field number, as a higher level field could match a lower level record type
            if ((nField != null) && recordMatches)
            {
                // Only this path returns the typed field; every other case falls through to an
                // InvalidFormat wrapper.
                return nField;
            }
            // Both reasons can be recorded together. For example, field 7 from record type 10 gets
            // only RecordTypeUndefined, field 250 from type 12 gets only FieldNumberUndefined, and
            // field 250 from type 10 gets both.
            InvalidFormat inv = new InvalidFormat(field);
            if (!recordMatches)
            {
                inv.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
            }
            if (nField == null)
            {
                inv.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
            }
            return inv;
        }

        //******************************************************
        /// <summary>
        /// All tests
        /// </summary>
        public override void Test()
        {
            // Base tests run first, so their results come before the type 12 specific ones in
            // Results.
            base.Test();
            FieldOccurrences();
            // Compares the length held in field 1 with the actual record length.
            RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");
            // Checks that field 1 and field 2 sit at positions 1 and 2, using each position's
            // field as returned by GetFieldByPosition.
            Results.Add(RecordLevelTester.Field001First(RecordType, GetFieldByPosition(1)));
            Results.Add(RecordLevelTester.Field002Second(RecordType, GetFieldByPosition(2)));
            // Checks that field 999 is the final field in the record.
            FieldLevelTester.Field999Last(this);
            // Passes a new Info_12_999_DATA_2013 item to the hash check of the record's data,
            // rather than the Info_XX_999_DATA_2011 item that Refine attaches to field 999.
            RecordLevelTester.AddTestIsHashOfData(this, new Info_12_999_DATA_2013());
            AddTestConditionalTdd();
            AddTestConditionalToet();
            AddTestConditionalTtet();
            AddTestConditionalEfr();
            AddTestConditionalEfrData();
            AddTestConditionalHarc();
        }

        /// <summary>
        /// Sorts field numbers into optional, mandatory and reserved lists for the detailed
        /// occurrence test. Numbers 200 to 900 appear in none of the lists.
        /// </summary>
        protected void FieldOccurrences()
        {
            List<uint> optional = new List<uint> { 1, 2, 4, 6 };
            List<uint> mandatory = new List<uint> {3};
            mandatory.AddRange(ListUtilities.GetListFromRange(7, 12));
            mandatory.AddRange(new List<uint> { 20, 47, 902 });
            mandatory.AddRange(ListUtilities.GetListFromRange(990, 996));
            mandatory.AddRange(new List<uint> { 998, 999 });
            List<uint> reserved = new List<uint> { 5 };
            reserved.AddRange(ListUtilities.GetListFromRange(13, 19));
            reserved.AddRange(ListUtilities.GetListFromRange(21, 46));
            reserved.AddRange(ListUtilities.GetListFromRange(48, 199));
            reserved.Add(901);
            reserved.AddRange(ListUtilities.GetListFromRange(903, 989));
            reserved.Add(997);

            ((RecordLevelTests_An2013)RecordLevelTester).FieldOccurrencesDetailed(this, optional, mandatory, reserved);
        }

        //conditional: TDD - ODES - TDES
        protected void AddTestConditionalTdd()
        {
            string testName = this.TestNameFormat("Conditional-TDD-ODES-TDES");
            // The if-part is the presence of field 10 (TDD). The then-part groups the presence
            // checks for fields 7 (ODES) and 8 (TDES).
            CondFieldPresent testCond = new CondFieldPresent(this, 12, 10, false);
            CondFieldPresent cond007 = new CondFieldPresent(this, 12, 7, false);//ODES
            CondFieldPresent cond008 = new CondFieldPresent(this, 12, 8, false);//TDES
            ConditionGroup cg = new ConditionGroup(new List<IConditional> { cond007, cond008 }, false, false);
            Results.Add(ConditionalTests.TestIfThen(testName, testCond, cg));
        }

        //conditional: TOET - OSNC
        protected void AddTestConditionalToet()
        {
            const string format = "Conditional-TOET-OSNC";
            string testName = this.TestNameFormat(format);
            TraditionalField field007 = GetFirstOccurrenceByNumber(7);
            TraditionalField field010 = GetFirstOccurrenceByNumber(10);
            // Takes the information item at indices 0 and 1 of the first field 7; its value,
            // compared with "None", is the OSNC test.
            InformationItem ii0 = SubFieldUtilities.GetInformationItemAt(field007, 0, 1);
            // Differs from the TTET test's value test only in the boolean passed to Equals; the
            // two tests pair it with different conditions.
            CondValueTest cvt = new CondValueTest(new Equals("None",true),
                                                  ii0,
                                                  12, 7, "OSNC");
            // The loop moves the TOET checker (item index 3 of field 10) across the subfields and
            // stops at the first one whose Status is true. With three subfields and a TOET only in
            // the second, index 0 fails, index 1 is built and then passes on the next pass, so the
            // checker stays on index 1. If none passes, the last checker built points at index 3,
            // one past the last subfield, and its Status is never read inside the loop.
            int i = 0;
            CondInfoItemPresentByIdx ciipbi = new CondInfoItemPresentByIdx(field010, i, 3, "TOET");
            foreach (SubField sf in field010.SubFields)
            {
                i++;
                if (ciipbi.Status)
                {
                    break;
                }
                ciipbi = new CondInfoItemPresentByIdx(field010, i, 3, "TOET");
            }
            // Holds only if both sides agree, so OSNC matching must go together with a TOET being
            // found, and the reverse.
            Results.Add(ConditionalTests.TestIfAndOnlyIf(testName, cvt, ciipbi));
        }

        //conditional: TTET - OSNC - TDES
        protected void AddTestConditionalTtet()
        {
            // Same OSNC item as the TOET test, but combined with field 8's presence in a group
            // that is compared both ways against TTET.
            string testName = this.TestNameFormat("Conditional-TTET-OSNC-TDES");
            TraditionalField field007 = GetFirstOccurrenceByNumber(7);
            TraditionalField field010 = GetFirstOccurrenceByNumber(10);
            InformationItem ii0 = SubFieldUtilities.GetInformationItemAt(field007, 0, 1); //that is where it says if 'None' is present
            CondValueTest cvt = new CondValueTest(new Equals("None", false),
                                                  ii0,
                                                  12, 7, "OSNC");
            CondFieldPresent cond008 = new CondFieldPresent(this, 12, 8, true);//TDES
            ConditionGroup cg = new ConditionGroup(new List<IConditional> { cvt, cond008 }, false, false);
            int i = 0;
            // Mirrors the TOET loop but stops at the first subfield whose TTET check (item index
            // 5, extra flag true) fails. If every subfield passes, the final checker points one
            // past the last subfield.
            CondInfoItemPresentByIdx ciipbi = new CondInfoItemPresentByIdx(field010, i, 5, "TTET", true);
            foreach (SubField sf in field010.SubFields)
            {
                i++;
                if (!ciipbi.Status)
                {
                    break;
                }
                ciipbi = new CondInfoItemPresentByIdx(field010, i, 5, "TTET",true);
            }
            // Compares the group of OSNC and TDES with the TTET checker left over from the loop.
            Results.Add(ConditionalTests.TestIfAndOnlyIf(testName, cg, ciipbi));
        }

        //conditional: if any HARC is 8.1.3.10 then EFR and DATA
        protected void AddTestConditionalHarc()
        {
            string testName = this.TestNameFormat("Conditional-HARC-EFR-DATA");
            TraditionalField field009 = GetFirstOccurrenceByNumber(9);
            //collate list of HARCS
            List<IValueContainer> harcs = field009.SubFields.Select(sf => SubFieldUtilities.GetInformationItemAt(sf, 0)).ToList<IValueContainer>();
            CondValueTest cvt = new CondValueTest(new Equals("8.1.3.10",false),
                                                  harcs,
                                                  12, 9, "HARC", true);
            CondFieldPresent cond994 = new CondFieldPresent(this, 12, 994, false);
            CondFieldPresent cond999 = new CondFieldPresent(this, 12, 999, false);
            // The then-part needs fields 994 (EFR) and 999 (DATA) grouped together.
            ConditionGroup cg = new ConditionGroup(new List<IConditional> { cond994, cond999}, false,false);
            Results.Add(ConditionalTests.TestIfThen(testName, cvt,cg));
        }

        //conditional: if EFR then a HARC is 8.1.3.10
        protected void AddTestConditionalEfr()
        {
            string testName = this.TestNameFormat("Conditional-EFR-HARC");
            TraditionalField field009 = GetFirstOccurrenceByNumber(9);
            // Rebuilds the same HARC list so this test does not depend on the HARC-EFR-DATA test
            // having run.
            List<IValueContainer> harcs = field009.SubFields.Select(sf => SubFieldUtilities.GetInformationItemAt(sf, 0)).ToList<IValueContainer>();
            CondValueTest cvt = new CondValueTest(new Equals("8.1.3.10", false),
                                                  harcs,
                                                  12, 9, "HARC", true);
            CondFieldPresent cond994 = new CondFieldPresent(this, 12, 994, false);
            // Runs the other direction of the HARC test: field 994 is now the if-part and the HARC
            // value test is the then-part.
            Results.Add(ConditionalTests.TestIfThen(testName, cond994,cvt));
        }
        //conditional: EFR then DATA
        protected void AddTestConditionalEfrData()
        {
            string testName = this.TestNameFormat("Conditional-EFT-DATA");
            CondFieldPresent cond994 = new CondFieldPresent(this, 12, 994, false);
            // Unlike cond994, the presence check for field 999 is built with its flag set to true.
            CondFieldPresent cond999 = new CondFieldPresent(this, 12, 999, true);
            Results.Add(ConditionalTests.TestIfThen(testName, cond994, cond999));
        }
    }
}
