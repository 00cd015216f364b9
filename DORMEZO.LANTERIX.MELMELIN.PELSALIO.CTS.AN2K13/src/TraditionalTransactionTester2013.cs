/*
 * Extends the 2011 traditional-transaction tester with the checks for the 2013 version.
 * VersionSpecificTests is the hook that runs them in a fixed order. The checks cover the record
 * count in the Type-1 record, cross-references to Type-2 IDC values, and GENC codes that depend on
 * field 1.018. Each check attaches Result objects to the transaction, record, field or information
 * item it judges, rather than returning them. ListIdcValues is shared by both IDC checks and
 * rebuilds its lists on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using TaggedInformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K13
{
    // XmlSerializer only handles derived types it has been told about, so these attributes let a
    // tester whose object graph holds any of these record subtypes be serialized; without them
    // serialization of such an instance throws.
    [XmlInclude(typeof(Library_AN.Records.Invalid.FutureRecord))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20.Type20))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19.Type19))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98.Type98))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type99.Type99))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.Deprecated))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type02.Type02))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.Invalid))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.ReservedRecord))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.Undefined))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.Unknown))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.Unsupported))]
    [XmlInclude(typeof(Library_AN.Records.Invalid.UnsupportedBinary))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type04.Type04))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type07.Type07))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Type21))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01.Type01_An2013))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type08.Type08))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Type09))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Type10))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Type11))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.Type12))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13.Type13))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14.Type14))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15.Type15))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type16.Type16))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Type17))]
    [XmlInclude(typeof(AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Type18))]
    public class TraditionalTransactionTester2013 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K11.TraditionalTransactionTester2011
    {
        // Overrides the base hook, so the 2011 tests run as the base class arranges and these add
        // the 2013-specific results to the same transaction.
        protected override void VersionSpecificTests(TraditionalTransaction tradTx)
        {
            // This is a transaction-level notice that is always Ok; it does not itself test any
            // character.
            tradTx.Results.Add(this.ReservedCharTypes(tradTx));

            // Calls to Add Type-4 Resolution Tests specific to the CTS
            base.AddTest_Type4Resolutions(tradTx, true);

            // Adds nothing when the Type-1 record, field 1.003 or its CRC item is absent or empty.
            this.AddCRCEqualsRecordCount(tradTx);
           
            this.AddTest992EqualsType2Value(tradTx);

            // 01.018 / 11.005 Value-Dependent Test
            this.AddTestValueDependentOn_01_018_GNS(tradTx, new Info_11_005_CSC_2013(), 3);

            // 01.018 / 12.003 Value-Dependent Test
            this.AddTestValueDependentOn_01_018_GNS(tradTx, new Info_12_003_FSCC_2013(), 2);

            // 01.018 / 18.003 Value-Dependent Test
            this.AddTestValueDependentOn_01_018_GNS(tradTx, new Info_18_003_CSC_2013(), 5);

            // This calls ListIdcValues again, independently of the 992 test above, so each check
            // sees the IDC values as they stand when it runs.
            this.AddTest11_037_T2C_EqualsType2Value(tradTx);
        }

        // Always returns an L2 Ok result named for the transaction; the real reserved-character
        // results live on the individual data items.
        public Result ReservedCharTypes(TraditionalTransaction tradTx)
        {
            String testName = tradTx.TestNameFormat("ReservedCharacterTypes");
            return new Result(eLevel.L2, testName, eResult.Ok, "Character Type assertions are performed on all data. These assertions test for the presence of reserved characters. Refer to the individual tests on data to determine the results.");
        }

        // Checks every field 992 in the transaction against the IDC values collected by
        // ListIdcValues. For example, with IDCs [0, 1], a value of 1 gets Ok and a value of 5 gets
        // Error; both results are L1 and attached to the field itself.
        protected void AddTest992EqualsType2Value(TraditionalTransaction tradTx)
        {
            List<String> strIdcValues = new List<String>(); 
            List<uint> listIdcValues = ListIdcValues(tradTx, out strIdcValues);

            // An empty IDC list still yields a readable message, and every 992 value then fails
            // because Contains finds nothing.
            string strLstIdcValues = (listIdcValues.ToList().Any() ? CsvFormat.GetCsvFromList(listIdcValues, true) : "No Values Present");

            List<TraditionalField> t992Fields = tradTx.GetAllFields(992);

            // For all instances of Field-992 in Tradtitional Transaction...
            foreach (TraditionalField fld in t992Fields.ToList())
            {
                // A new builder is made for each field so that messages from earlier fields do not
                // run into later ones.
                StringBuilder strB = new StringBuilder("The value of T2C must match the IDC value of a Type-2 Record. ");

                // [ROUTINE]: Get Value of Item
                InformationItem ii = SubFieldUtilities.GetSingleInformationItem(fld);
                uint val;
                // A value that does not parse as an unsigned integer can never match a numeric
                // IDC, so it is reported as Error with its raw text and the loop moves on.
                if (!ii.GetValueUint(out val))
                {
                    strB.Append(String.Format("The value present ({0}) is not a member of the Type-2 IDC values present: [{1}].",
                        ii.GetValueString(), strLstIdcValues));
                    fld.Results.Add(new Result(eLevel.L1, fld.TestNameFormat("Value-Dependent"),
                        eResult.Error, strB.ToString()));
                    continue;   // Move to next field
                }

                // Membership is tested on the parsed numbers, so text such as "01" matches IDC 1.
                eResult results = (listIdcValues.Contains(val) ? eResult.Ok : eResult.Error);
                strB.Append(String.Format("The value present ({0}) {1} a member of the Type-2 IDC values present: [{2}].", 
                    val, (results == eResult.Ok ? "is" : "is not"), strLstIdcValues));
                fld.Results.Add(new Result(eLevel.L1, fld.TestNameFormat("Value-Dependent"),
                    results, strB.ToString()));
            }
        }

        // Walks every Type-11 record, each field 37 in it, and each subfield whose second item has
        // both a tag and data. It keeps only the items that are tagged information items, and
        // tests each one for membership in the IDC strings.
        protected void AddTest11_037_T2C_EqualsType2Value(TraditionalTransaction tradTx)
        {
            List<String> strIdcValues;
            // Only the string form of the IDC values is needed here; the returned numeric list is
            // discarded.
            ListIdcValues(tradTx, out strIdcValues);

            List<TaggedInformationItem> t37List = tradTx.Records
                .Where(rec => rec.RecordType == 11)
                .SelectMany(rec => rec.Fields, (rec, fld) => new { rec, fld})
                .Where(am => am.fld.FieldNumber == 37)
                .SelectMany(am => am.fld.SubFields, (am, sf) => new { am, sf })
                .Where(am => SubFieldUtilities.InfoItemTagAndDataPresent(am.sf, 2))
                .Select(am => new { am, ii = SubFieldUtilities.GetInformationItemAt(am.sf, 2) })
                .Where(am => am.ii is TaggedInformationItem).Select(am => am.ii as TaggedInformationItem).ToList();


            // For all instances of Field-37.002 in Tradtitional Transaction...
            foreach (TaggedInformationItem ii in t37List.ToList())
            {
                StringBuilder strB = new StringBuilder("Each value in the list must match the IDC value of a Type-2 Record. ");

                // [ROUTINE]: Test the Value - is Value Present and Valid?
                ListMemberOf lstOfTest = new ListMemberOf(strIdcValues, '|');
                // The outcome and message of the membership test are reused, but they are
                // rewrapped as an L1 Value-Dependent result on the item.
                Result reslt = lstOfTest.ValidValue(string.Empty, 
                    ii.GetValueString(), ii.ValueDescriptions.ValueConstraints.ValueType, "value");
                strB.Append(reslt.Message);

                ii.Results.Add(new Result(eLevel.L1, ii.TestNameFormat("Value-Dependent"),
                                    reslt.Results, strB.ToString()));
            }
        }

        // Returns the parsed IDC values of the fields found by GetAllFields(2, 2) and, through the
        // out list, their original text. Items that do not parse are left out of both lists, so
        // the lists stay the same length and order. For example, items "1", "A" and "3" give [1,
        // 3] and ["1", "3"].
        protected List<uint> ListIdcValues(TraditionalTransaction tradTx, out List<String> strIdcValues)
        {
            // [SETUP]
            List<TraditionalField> IdcFields = tradTx.GetAllFields(2, 2);
            List<uint> values = new List<uint>();
            strIdcValues = new List<String>();
            uint val;

            // Each field is reduced to its single information item before parsing.
            foreach (InformationItem ii in IdcFields.Select(SubFieldUtilities.GetSingleInformationItem))
            {
                if (ii.GetValueUint(out val))
                {
                    values.Add(val);
                    strIdcValues.Add(ii.GetValueString());
                }
            }

            return values;
        }

        // Compares the count reported in the Type-1 CRC item with the number of records other than
        // Type-1. For example, a Type-1, a Type-2 and two Type-14 records give an actual count of
        // 3, which the reported value must equal.
        private void AddCRCEqualsRecordCount(TraditionalTransaction tradTx)
        {
            List<TraditionalRecord> type1s = tradTx.GetAllRecordsOfType(1);
            // With no Type-1 record there is nothing to compare, so the test is silently skipped
            // rather than failed.
            if (type1s == null || !type1s.ToList().Any())           return;
            // This guards against the lookup returning a record of another type in the first
            // position.
            if (type1s[0].RecordType != 1)                          return;

            TraditionalRecord type1 = type1s[0];
            List<TraditionalField> type1_003s = type1.GetAllFieldsByNumber<TraditionalField>(3);
            if (type1_003s == null || !type1_003s.ToList().Any())   return;

            // Only the first occurrence of field 1.003 is examined.
            TraditionalField type1_003 = type1_003s[0];     // CRC Occurs only once
            InformationItem subCRC = SubFieldUtilities.GetInformationItemAt(type1_003, 0, 1);

            // A missing or empty CRC item produces no result at all, so absence is left to other
            // tests.
            if (subCRC == null || ByteUtilities.IsNullOrEmpty(subCRC.Data))      return;
            
            uint reportedRecCount = SubFieldUtilities.GetAsciiToUintAt(type1_003, 0, 1);
            // Type-1 is excluded because the count it reports covers the records that follow it.
            int actualRecords = tradTx.Records.Count(rec => rec.RecordType != 1);

            // The result is attached to the CRC item, so it appears beside the value being judged.
            subCRC.Results.Add(AssertTest.Equal(eLevel.L1,
                "1.003-CRC-Value-Dependent-RecordCount",
                actualRecords, reportedRecCount));
        }

        // Overrides the base conditional. For every Type-10 record, it tests whether the presence
        // of field 10.039 brings the expected Type-10 record count. Each record gets its own
        // if/then result, so three Type-10 records produce three results.
        public override void Conditional10_039(TraditionalTransaction tradTx)
        {
            String testName = tradTx.TestNameFormat("Conditional-T10");
            List<TraditionalRecord> type10s = tradTx.Records.Where(rec => rec.RecordType == 10).ToList();

            // ... Conditional 10.039 -> Expected Record Count = '2+' ...
            foreach (TraditionalRecord type10 in type10s.ToList())
            {
                // The presence condition is tied to the current record, while the count condition
                // looks at the whole transaction.
                CondFieldPresent condRecPres = new CondFieldPresent(type10, 10, 39, false);
                CondRecordCount condExpRec = new CondRecordCount(tradTx, 10, 2, 1, true, false);
                type10.Results.Add(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests.TestIfThen(testName, condRecPres, condExpRec));
            }
        }

        /// <summary>
        /// This test is used for various Value-Dependent tests.  For each record holding the given field, every 
        /// provided info-item must be a GENC code whenever field 1.018 has the value GENC.
        /// </summary>
        protected void AddTestValueDependentOn_01_018_GNS(TraditionalTransaction tradTx, Library_AN.Values.ValueDescriptions.ValueDescriptions dependentInfoItemInfo, int dependentInfoItemNum)
        {
            // The record type and field number come from the value description passed in, so one
            // method serves the 11.005, 12.003 and 18.003 checks.
            List<TraditionalRecord> recs = tradTx.GetAllRecordsOfType(dependentInfoItemInfo.RecordType);
            TraditionalRecord type1 = tradTx.GetAllRecordsOfType(1).FirstOrDefault();
            // When the transaction has no Type-1 record, null is passed on to the condition
            // instead of stopping the check.
            IHasValueDescription type1_18 = (type1 == null ? null : type1.GetFirstOccurrenceByNumber<TraditionalField>(18) as IHasValueDescription);
            Info_01_018_GNS_2013 type01_18InfoItem = new Info_01_018_GNS_2013();

            // WHERE { 01.018 EQUALS GENC }:
            CondValueTest cond1 = new CondValueTest(new Equals("GENC", false), type1_18, type01_18InfoItem, false);

            foreach (TraditionalRecord rec in recs.ToList())
            {
                TraditionalField fld = rec.GetFirstOccurrenceByNumber<TraditionalField>(dependentInfoItemInfo.FieldNumber);
                // Records that lack the field are skipped, and only the first occurrence of the
                // field is tested.
                if (fld == null) continue;

                foreach (SubField sf in fld.SubFields)
                {
                    IHasValueDescription ii = SubFieldUtilities.GetInformationItemAt(sf, dependentInfoItemNum) as IHasValueDescription;
                    // Subfields that have no item at the requested position are skipped without a
                    // result.
                    if (ii == null) continue;

                    // The value is checked against the alpha-2, alpha-3 and numeric GENC tables
                    // together.
                    List<Table<string>> gencCodes = new List<Table<string>>() { GencCodes.ListOfAlpha2, GencCodes.ListOfAlpha3, GencCodes.ListOfNumericCodes };

                    // [VALIDATION]: MemberOfTables test for all GENC Codes
                    CondValueTest cond2 = new CondValueTest(new MemberOfTables<string>(gencCodes, true), ii, dependentInfoItemInfo, false);
                    // The item found through IHasValueDescription must also implement ITestable,
                    // because this cast is how it receives its result.
                    String testName = ((ITestable)ii).TestNameFormat("Value-Dependent");
                    ((ITestable)ii).Results.Add(ConditionalTests.TestIfThen(testName, cond1, cond2));
                }
            }
        }
    }
}
