/*
 * Adds conformance results for a NIEM-encoded transaction. Pretest runs the base checks first,
 * then appends whole-transaction results to Transaction.Results and attaches value-dependent
 * results to the Results lists of individual elements. Each check finds records and elements
 * through Transaction lookups keyed by Xml_Information descriptors. It then either compares counts
 * and values directly, or builds condition objects (presence, numeric compare, range, membership,
 * string compare, group) and evaluates them with ConditionalTests. TestCntRecAndIdcMatchesRecords
 * overrides a base check and compares the record summary in the Type-1 record with the records
 * actually present. The XmlInclude attributes name the condition and result types so XmlSerializer
 * recognizes these derived types when a tester is serialized.
 */
using RecordElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.RecordElement;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentRecordQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentRecordSummary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionImageResolutionDetails.NativeScanningResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionImageResolutionDetails.NominalTransmittingResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionGeographicNameSetCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ForensicDentalSetting;






namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K13_XML
{    
    /// <seealso cref="NiemTransactionTester" />
    [XmlInclude(typeof(CondElementValueCompare))]
    [XmlInclude(typeof(CondElementValueInclusiveRange))]
    [XmlInclude(typeof(CondElementValueMemberOf))]
    [XmlInclude(typeof(CondElementPresent))]
    [XmlInclude(typeof(CondElementValueCompareString))]
    [XmlInclude(typeof(Result))]
    [XmlInclude(typeof(NiemTransactionTester.IdcInfo))]
    [XmlInclude(typeof(CondElementCountCompare))]
    [XmlInclude(typeof(ConditionGroup))]
    [XmlInclude(typeof(ValueRange))]
    public class NiemTransactionTester2013 : NiemTransactionTester
    {
        

        /// <summary>
        /// Initializes an instance of the <see cref="NiemTransactionTester2013"/> class.
        /// </summary>
        public NiemTransactionTester2013(NiemTransaction transaction, IRecordInfo recInfo)
            : base(transaction, recInfo)
        {                                                                                
                              
        }
        /// <summary>
        /// Order matters only for the order of entries in Transaction.Results. The three
        /// Transaction.Results.Add calls add one transaction-level result each. The Add* methods
        /// add nothing to Transaction.Results; they attach results to the elements they examine, or
        /// add nothing when those elements are absent.
        /// </summary>
        public override void Pretest()
        {
            // Runs the inherited checks before any 2013-specific ones, so their results come first
            // in Transaction.Results.
            base.Pretest();
            Transaction.Results.Add(TestRequiredType1Record());
            Transaction.Results.Add(TestRequiredAdditionalRecord());
            Transaction.Results.Add(TestRecordsReserved());
            AddTestCRCEqualsRecords();
            AddTestConditionalType4Resolution();
            Transaction.Results.Add(TestReservedCharTypes());
            AddTest992EqualsType2Value();
            AddTest10_039CondCodeDependent("Conditional-T10");
            AddTestValueDependent_12_003_Fscc();                                                 
        }

        /// <summary>
        /// Attaches the record-count check to the content-record-quantity element of the first
        /// package information record. Nothing is added when that record or that element is
        /// missing.
        /// </summary>
        private void AddTestCRCEqualsRecords()
        {
            //Check the ContentRecordQuantity == number of records
            //get the "contentRecordQuantity" element.

            Xml_Information info = Type01_ContentRecordQuantity.Info;
            Xml_Information pii = Type01PackageInformationRecord_2011.Info;

            // Only the first Type-1 record is used. Extra Type-1 records are reported separately
            // by TestRequiredType1Record.
            RecordElement pi = Transaction.GetRecordsByName(pii).FirstOrDefault();

            if (pi == null) return;
            // Passing true widens the search below direct children, and only the first matching
            // element gets the result.
            ValueElement contentTestElem = pi.GetElementsByNameAndType<ValueElement>(info, true).FirstOrDefault();

            if (contentTestElem != null)
            {
                // The comparison itself is done by the inherited
                // Test1_003ContentRecordQuantityEqualsRecordCount. This method only picks the
                // element and the test name.
                contentTestElem.Results.Add(Test1_003ContentRecordQuantityEqualsRecordCount(contentTestElem.TestNameFormat("Value-Dependent-RecordCount")));
            }
        }

        /// <summary>
        /// Tests for a minimal set of required records.
        /// </summary>
        /// <returns></returns>
        Result TestRequiredRecords()
        {
            // Records are classified only by their root node's fully qualified name against the
            // 2011 package information element name.
            var testName = Transaction.TestNameFormat("Required Records", SharedConstants.Niem);

            // The two counts partition Transaction.Elements, so together they equal its total
            // count.
            int packageContentCount = Transaction.Elements.Count(rec => rec.RootNode.FullyQualifiedName() == Type01PackageInformationRecord_2011.Info.FullyQualifiedElementName);
            int otherCount = Transaction.Elements.Count(rec => rec.RootNode.FullyQualifiedName() != Type01PackageInformationRecord_2011.Info.FullyQualifiedElementName);

            // This passes only with exactly one Type-1 record and at least one other record. For
            // example, 2 Type-1 records and 3 others give Error.
            eResult result = (packageContentCount == 1 && otherCount >= 1) ? eResult.Ok : eResult.Error;

            // The plural suffix is empty only when exactly one Type-1 record is found. For
            // example, 0 gives "Type-1 Records".
            string message = String.Format("Is there only one Type-1 Record and at least one other Record Type present? Found ({0}) Type-1 Record{1}, and ({2}) other records.",
                    packageContentCount, packageContentCount == 1 ? String.Empty : "s", otherCount);

            // Reported at level L1 against the transaction, not against any element.
            return new Result(eLevel.L1, testName, result, message);
        }

        /// <summary>
        /// Counts Type-1 records by root element name alone, so a record with a different root name
        /// is not counted, whatever else it contains.
        /// </summary>
        protected Result TestRequiredType1Record()
        {
            // SharedConstants.Niem is passed to the name formatter here, unlike
            // TestRequiredAdditionalRecord, so the two test names are built differently.
            var testName = Transaction.TestNameFormat("PackageInformationRecord-Required", SharedConstants.Niem);

            int packageContentCount = Transaction.Elements.Count(rec => rec.RootNode.FullyQualifiedName() == Type01PackageInformationRecord_2011.Info.FullyQualifiedElementName);
            // For example, a count of 2 yields "(2 instances are present)" with a Critical result.
            string message = String.Format("Transmissions to be exchanged are required to contain one and only one Type-1 record per transaction ({0} {1} present).",
                    packageContentCount, packageContentCount == 1 ? "instance is" : "instances are");
            // Zero Type-1 records and several Type-1 records both give Critical.
            eResult result = packageContentCount == 1 ? eResult.Ok : eResult.Critical;

            return new Result(eLevel.L1, testName, result, message);
        }

        /// <summary>
        /// Passes when at least one element of Transaction.Elements has a root name other than the
        /// Type-1 package element. With 0 such elements the result is Critical.
        /// </summary>
        protected Result TestRequiredAdditionalRecord()
        {
            var testName = Transaction.TestNameFormat("Required-Additional-Record");

            // check for another record type
            int subjectRecordCount = Transaction.Elements.Count(rec => rec.RootNode.FullyQualifiedName() != Type01PackageInformationRecord_2011.Info.FullyQualifiedElementName);
            string message = String.Format("At least one additional record type must accompany Record Type-1. ({0} {1} present).",
                    subjectRecordCount, subjectRecordCount == 1 ? "additional record is" : "additional records are");
            // Any number of non-Type-1 records from 1 upward is Ok; only zero fails.
            eResult result = subjectRecordCount >= 1 ? eResult.Ok : eResult.Critical;

            return new Result(eLevel.L1, testName, result, message);
        }

        /// <summary>
        /// Always reports Ok with a fixed message; no data is inspected.
        /// </summary>
        private Result TestRecordsReserved()
        {
            var testName = Transaction.TestNameFormat("Records-Reserved", SharedConstants.Niem);
            // Level L1 and the fixed text are the whole result.
            return new Result(eLevel.L1, testName, eResult.Ok, "Element names are not defined for reserved records. Invalid records will fail schema validation.");
        }
        /// <summary>
        /// Like TestRecordsReserved, this always yields Ok. The message points to the per-element
        /// character tests for the real outcome.
        /// </summary>
        public Result TestReservedCharTypes()
        {
            // No SharedConstants.Niem argument is passed, so the name is formatted like
            // TestRequiredAdditionalRecord.
            var testName = Transaction.TestNameFormat("ReservedCharacterTypes");
            return new Result(eLevel.L1, testName, eResult.Ok, "Character Type assertions are performed on all data. These assertions test for the presence of reserved characters. Refer to the individual tests on data to determine the results.");
        }

        /// <summary>
        /// Checks the two Type-1 resolution values against whether Type-4 grayscale image records
        /// exist. Each value that is present gets an if-then-else result built on the same Type-4
        /// presence condition. The native scanning value can also get an extra Warning when Type-4
        /// records exist and the value reaches the 1000 ppi class.
        /// </summary>
        private void AddTestConditionalType4Resolution()
        {
            // These descriptors identify the elements to search for and are also handed to each
            // condition object for its messages.
            Xml_Information scanInfo = Type01_NativeScanningResolutionValue.Info;
            Xml_Information transInfo = Type01_NominalTransmittingResolutionValue.Info;
            Xml_Information imageInfo = Type04PackageHighResolutionGrayscaleImageRecord.Info;

            // Two spellings of zero are listed as strings, so the membership test matches the text
            // exactly. For example, "0" or "000.00" would not match either entry.
            List<string> t4Resolutions = new List<string>() { "00.00", "0.00" };

            // When there is no Type-1 record, both resolution elements stay null and neither check
            // below runs.
            RecordElement pi = Transaction.GetRecordsByName(Type01PackageInformationRecord_2011.Info).FirstOrDefault();
            ValueElement nativeScan = null == pi ? null : pi.GetElementsByNameAndType<ValueElement>(scanInfo, true).FirstOrDefault();
            ValueElement nominalResolution = null == pi ? null : pi.GetElementsByNameAndType<ValueElement>(transInfo, true).FirstOrDefault();
            // All Type-4 records are collected. The presence condition is built once and shared by
            // both checks, so they judge Type-4 presence the same way.
            var records = Transaction.GetRecordsByName(imageInfo).ToList();

            CondElementPresent t4Present = new CondElementPresent(imageInfo, records, false);

            if (null != nativeScan)
            {                
                // 38.58 ppmm is 1000 ppi less 2%: 1000 / 25.4 = 39.37 ppmm, and 39.37 × 0.98 =
                // 38.58. The message below describes this check as the value being at least that
                // figure. This Warning result is added only when Type-4 records are present. It
                // sits beside the if-then-else result added further down, under the same test
                // name.
                CondElementValueCompare scanTest01 = new CondElementValueCompare(scanInfo, nativeScan, 1, 38.58, true, false);
                string scanTestName01 = nativeScan.TestNameFormat("Value-Dependent");

                if (t4Present.Status && scanTest01.Status)
                {
                    nativeScan.Results.Add(new Result(eLevel.L1, scanTestName01, eResult.Warning, 
                        String.Format("Images with scanning resultion equal to or greater than the 1000 ppi class should not be transmitted using Record Type-4 unless they are scaled-down to produce a transmitting resultion of class 500 ppi. The value present ({0}) is greater than or equal to 38.58 ppmm, which is equivalent to 1000 ppi with 2% tolerance.",
                            nativeScan.GetValueString())));
                }

                // 19.29 matches 500 / 25.4 = 19.685 ppmm less 2% (19.685 × 0.98 = 19.29), the same
                // arithmetic used for 38.58.
                CondElementValueCompare scanTest02 = new CondElementValueCompare(scanInfo, nativeScan, 1, 19.29, true, false);

                // The membership condition is the alternative branch, tested against the zero
                // strings in t4Resolutions.
                CondElementValueMemberOf scanCondition = new CondElementValueMemberOf(scanInfo, nativeScan, t4Resolutions);           

                // The presence condition, the value comparison and the membership condition are
                // passed in that order. ConditionalTests.TestIfThenElse turns them into one result
                // under the shared test name.
                Result t4Result = ConditionalTests.TestIfThenElse(scanTestName01, t4Present, scanTest02, scanCondition);
                nativeScan.Results.Add(t4Result);
            }
            // Runs independently of the scanning check, so one resolution element can be checked
            // when the other is missing.
            if (null != nominalResolution)
            {
                string transTestName = nominalResolution.TestNameFormat("Value-Dependent");
                // The inclusive bounds match 500 ppi with 2% tolerance: 19.685 × 0.98 = 19.29 and
                // 19.685 × 1.02 = 20.08. For example, 19.69 falls inside and 39.37 does not.
                CondElementValueInclusiveRange transTest = new CondElementValueInclusiveRange(transInfo, nominalResolution, 19.29, 20.08);
                CondElementValueMemberOf transCondition = new CondElementValueMemberOf(transInfo, nominalResolution, t4Resolutions);                
                Result t4Result2 = ConditionalTests.TestIfThenElse(transTestName, t4Present, transTest, transCondition);
                nominalResolution.Results.Add(t4Result2);
            }
        }

        /// <summary>
        /// All records in the transaction should appear as specified by the Cnt-Rec element values, containing the IDC values specified within the Information (Type-1) record.
        /// </summary>
        public override List<Result> TestCntRecAndIdcMatchesRecords()
        {
            // test definition
            string testName = Transaction.TestNameFormat("CNT-REC-IDC-Matches Records", SharedConstants.Niem);

            // lookup format info
            Xml_Information subjectInfo = Type01_ContentRecordSummary_2011.Info;
            // The category code and IDC descriptors are base types, so each lookup below matches
            // them inside each summary element.
            Xml_Information typeInfo = RecordCategoryCodeBase.Info;
            Xml_Information idcInfo = ImageReferenceIdentificationBase.Info;
            Xml_Information pkgInfo = Type01PackageInformationRecord_2011.Info;

            // The StringBuilder holds the shared lead sentence. Each exit appends exactly one
            // detail sentence to it before building its result.
            StringBuilder message = new StringBuilder(String.Format("All records in the transaction (other than Type-1) must appear in the order specified by the <{0}> elements and contain the IDC value specified by the <{3}> elements in the <{1}> elements of record <{2}>.",
            typeInfo.FullyQualifiedElementName, subjectInfo.FullyQualifiedElementName, pkgInfo.FullyQualifiedElementName, idcInfo.FullyQualifiedElementName));

            // Each summary element describes one expected non-Type-1 record, in transaction order.
            List<Element> subjectReferences = Transaction.GetElementsByName(subjectInfo, true);

            List<uint> cntRecTypes = new List<uint>();
            List<uint> actualTypes = new List<uint>();
            List<ValueElement> t2CBFs = new List<ValueElement>();
            // A 1-based position used only in messages. For example, the third summary element is
            // reported as "element 3 of N".
            int l = 1;
            // for each cnt-rec element
            foreach (var cntRec in subjectReferences.ToList())
            {
                // get information for the <Cnt-Rec> and <T2C_IDC> elements.
                ValueElement e1 = cntRec.GetElementsByNameAndType<ValueElement>(typeInfo, true).FirstOrDefault();         // Cnt-Rec
                // Only the first category code and the first IDC inside each summary element are
                // used.
                ValueElement e2 = cntRec.GetElementsByNameAndType<ValueElement>(idcInfo, true).FirstOrDefault();          // T2C_IDC

                // A summary element that lacks a category code, or whose code is not an unsigned
                // integer, ends the whole test with a single Error. Later elements are not
                // examined.
                if (e1 == null)
                {
                    // The reported position is l, so the first summary element is reported as
                    // element 1.
                    return new List<Result> { new Result(eLevel.L2, testName, eResult.Error, message.Append(String.Format("Element <{0}> is missing in <{1}> element {2} of {3}.",
                            typeInfo.FullyQualifiedElementName, subjectInfo.FullyQualifiedElementName, l, subjectReferences.Count)).ToString()) };
                }

                // Read before the parse so the raw text can be quoted when parsing fails.
                string cntRecString = e1.GetValueString(e1.AllowWhiteSpace);
                uint cntRecValue;
                // A value such as "-2" or "abc" fails here and stops the test.
                if (!e1.GetValueUint(out cntRecValue))
                {
                    return new List<Result> { new Result(eLevel.L2, testName, eResult.Error, message.Append(String.Format("Element <{0}> value ({1}) is not a positive Integer for <{2}> element {3} of {4}.",
                        typeInfo.FullyQualifiedElementName, cntRecString, subjectInfo.FullyQualifiedElementName, l, subjectReferences.Count)).ToString()) };
                }
                // if it exists add it to the list so we can output the value as recorded instead of calculated.
                if (e2 != null) t2CBFs.Add(e2);


                // Codes are kept in document order so they can be compared by position with the
                // records present.
                cntRecTypes.Add(cntRecValue);

                l++;
            }

            // Uses the numeric RecordType, not the element name, and drops every Type-1 record.
            // The order is the order GetRecords returns.
            actualTypes.AddRange(this.Transaction.GetRecords().Where(
                 rec => rec.RecordType != 1).Select(rec => rec.RecordType));

            // fail condition: the list of expected CntRec records doesn't match the records present.
            if (cntRecTypes.Count != actualTypes.Count)
            {
                return new List<Result> { new Result(eLevel.L2, testName, eResult.Error, message.Append(String.Format("The number of <{0}> elements ({1}) does not equal the number of Type-2 through Type-99 records present ({2})",
                    typeInfo.FullyQualifiedElementName, cntRecTypes.Count, actualTypes.Count)).ToString()) };
            }

            // csv of expected record types
            int cntRecCount = cntRecTypes.Count;
            int actualCount = actualTypes.Count;

            // The lists are built once and quoted in any mismatch or success message.
            string cntRecCsv = CsvFormat.GetCsvFromList(cntRecTypes);
            string actualTypesCsv = CsvFormat.GetCsvFromList(actualTypes);

            // Stops at the first mismatch. For example, specified [2,4,4] against present [2,4,10]
            // reports Record Type 10 at position 3, where Type 4 was specified.
            for (int i = 0; i < cntRecTypes.Count; i++)
            {
                if (cntRecTypes[i] != actualTypes[i])
                {
                    return new List<Result> { new Result(eLevel.L2, testName, eResult.Error, message.Append(String.Format("Record Type {0} was found at position {1} in the transaction (not including Record Type-1), but Record Type {2} is specified in the related <{3}> element. " +
                        "The specified record types are [{4}] and the record types present are [{5}]. ", actualTypes[i], i + 1, cntRecTypes[i], typeInfo.FullyQualifiedElementName, cntRecCsv, actualTypesCsv)).ToString()) };
                }

            }


            // Stays null unless an IDC check records an Error. Null later means every IDC check
            // passed.
            Result r = null;

            var idcElements = t2CBFs.Where(idc => idc != null).ToList();

            // count the idc elements. they must match the CntRec objects.
            int idcType4Count = idcElements.Count(idc => idc != null);

            // Get the IDC values of the records present.
            List<uint> idcPresentVals = GetIdcValues();

            // The IDC values specified in the elements.
            List<uint> idcSpecifiedVals = new List<uint>();

            // Values that are not unsigned integers are silently left out here. This list only
            // feeds the CSV text.
            foreach (var idc in idcElements.ToList())
            {
                uint n;
                if (idc.GetValueUint(out n))
                {
                    idcSpecifiedVals.Add(n);
                }

            }
            string idcSpecifiedCsv = CsvFormat.GetCsvFromList(idcSpecifiedVals);
            string idcPresentCsv = CsvFormat.GetCsvFromList(idcPresentVals);

            // verify that the number of cntRec type elements matches the number of IDC elements present in the record.
            if (idcType4Count != cntRecTypes.Count)
            {
                r = new Result(eLevel.L2, testName, eResult.Error, message.Append(String.Format("The number of <{0}> elements ({1}) does not equal the number of <{2}> elements ({3})", idcInfo.FullyQualifiedElementName, idcType4Count, typeInfo.FullyQualifiedElementName, cntRecTypes.Count)).ToString());
            }
            // Verify the IDC elements match the number of specified IDC values
            else if (idcType4Count != idcPresentVals.Count())
            {
                r = new Result(eLevel.L2, testName, eResult.Error, message.Append(String.Format("The number of <{0}> elements ({1}) does not equal the number of IDC values present ({2})", idcInfo.FullyQualifiedElementName, idcType4Count, idcPresentVals.Count())).ToString());
            }
            else
            {
                // The loop bound is the IDC element count, which by now equals both the summary
                // count and the present IDC count.
                for (int i = 0; i < idcType4Count; i++)
                {
                    uint n;
                    // if there is not an integer value return an error.
                    if (!idcElements[i].GetValueUint(out n))
                    {
                        // This sets r but does not leave the loop, so the comparison below still
                        // runs for this position.
                        r = new Result(eLevel.L2, testName, eResult.Error, message.Append(String.Format("Element <{0}> value ({1}) is not a positive Integer for <{2}> element {3} of {4}.",
                                                    idcInfo.FullyQualifiedElementName, idcElements[i].GetValueString(idcElements[i].AllowWhiteSpace), subjectInfo.FullyQualifiedElementName, i, subjectReferences.Count)).ToString()
                                                    );
                    }
                    
                    // The first IDC that differs ends the test with an Error and overrides any
                    // earlier r.
                    if (n != idcPresentVals[i])
                    {
                        return new List<Result> { new Result(eLevel.L2, testName, eResult.Error, message.Append(String.Format("IDC value {0} was found at position {1} in the transaction (not including Record Type-1), but IDC value {2} is specified in the related <{3}> element. " +
                        "The specified IDC values are [{4}] and the IDC values present are [{5}]. ", n, i + 1, idcPresentVals[i], idcInfo.FullyQualifiedElementName, idcPresentCsv, idcSpecifiedCsv)).ToString()) };
                    }
                }
            }

            // r defaults to null, so if it's still null things are ok.
            if (actualCount == 0 || cntRecCount == 0)
            {
                return new List<Result> { new Result(eLevel.L2, testName, eResult.Ok, message.Append("No records or IDC values are specified, and no records are present.").ToString()) };
            }
            else
            {
                // A non-null r keeps the earlier Error from the count or parse checks; otherwise
                // an Ok summary is built.
                if (r == null) r = new Result(eLevel.L2, testName, eResult.Ok, message.Append(String.Format("The ({4}) specified records [{5}] match the ({6}) records that are present [{7}]. The ({0}) specified IDC values [{1}] match the ({2}) IDC values that are present [{3}]. ", 
                    cntRecCount, idcPresentCsv, idcPresentVals.Count, idcSpecifiedCsv, cntRecTypes.Count, cntRecCsv, actualTypes.Count, actualTypesCsv)).ToString());
                return new List<Result> { r };
            }

        }

        /// <summary>
        /// Checks each Type-2 cross-reference element against the IDC values of Type-2 records.
        /// Each cross-reference element gets one result, Ok only when its unsigned value equals one
        /// of those IDCs.
        /// </summary>
        protected void AddTest992EqualsType2Value()
        {
            StringBuilder message = new StringBuilder("The value of T2C must match the IDC value of a Type-2 Record. ");
            // Recorded so the message can be cut back to the lead sentence before each element.
            // This keeps one element's text out of the next element's result.
            int baseLength = message.Length;

            // The IDC elements of Type-2 records are the allowed values for every cross-reference.
            List<ValueElement> t2Recs = this.Transaction.GetElementsFromRecords<ValueElement>(ImageReferenceIdentificationBase.Info, 2, false);
            
            List<uint> t2Values = new List<uint>();

            // The raw strings of all Type-2 IDCs, including any that do not parse, are what the
            // reports show.
            List<string> t2Printable = t2Recs.Select(fld => fld.GetValueString(fld.AllowWhiteSpace)).ToList();
            uint n;
            foreach (var fld in t2Recs.ToList())
            {
                // Leading zeros are accepted according to each field's own setting. Unparseable
                // IDCs still appear in the report text but can never match.
                if (fld.GetValueUint(out n, fld.AllowLeadingZeros))
                {
                    t2Values.Add(n);
                }
            }
            // create a printable string for reports.
            string t2Csv = t2Values.ToList().Any() ? CsvFormat.GetCsvFromList(t2Printable) : "No Values Present";

            List<ValueElement> t2ReferenceValues = this.Transaction.GetElementsFromRecords<ValueElement>(Type2CrossReferenceIdentificationBase_2013.Info, 0, false);
            foreach (var elem in t2ReferenceValues.ToList())
            {
                // Resets to the lead sentence so each result carries only its own detail.
                message.Length = baseLength;
                uint number;

                // A cross-reference value that is not an unsigned integer always fails with
                // Error.
                if (!elem.GetValueUint(out number))
                {
                    message.Append(String.Format("The value present ({0}) is not a member of the Type-2 IDC values present: [{1}].", elem.GetValueString(elem.AllowWhiteSpace), t2Csv));
                    elem.Results.Add(new Result(eLevel.L2, elem.TestNameFormat("Value-Dependent"), eResult.Error, message.ToString()));
                }
                else
                {
                    // For example, with Type-2 IDCs 0 and 1, a cross-reference of 1 gives Ok and 3
                    // gives Error.
                    eResult result = t2Values.Contains(number) ? eResult.Ok : eResult.Error;
                    message.Append(String.Format("The value present ({0}) {1} a member of the Type-2 IDC values present: [{2}].", number, result == eResult.Ok ? "is" : "is not", t2Csv));
                    elem.Results.Add(new Result(eLevel.L2, elem.TestNameFormat("Value-Dependent"), result, message.ToString()));
                }
            }
        }



        /// <summary>
        /// For each forensic dental record, ties the presence of source-country codes to the Type-1
        /// geographic name set code. Each dental record that has a setting element gets one if-then
        /// result.
        /// </summary>
        protected void AddTestValueDependent_12_003_Fscc()
        {
            //Look for records of type 12_003
            List<RecordElement> t12_003recs = Transaction.GetRecordsByName(Type12PackageForensicDentalRecord2013.Info);

            // 008 Transaction Geographical Name Set Code
            RecordElement t1Pi = Transaction.GetRecordsByName(Type01PackageInformationRecord_2013.Info).FirstOrDefault();
            // Unlike the other checks in this class, this lookup uses the 2013 package information
            // descriptor. When no such record exists, the element passed to the condition is null.
            ValueElement tgncsElement = t1Pi == null ? null : t1Pi.GetElementsByNameAndType<ValueElement>(Type01_TransactionGeographicNameSetCode.Info, true).FirstOrDefault();
            // Built once outside the loop and reused for every dental record, since the Type-1
            // code is the same for the whole transaction.
            CondElementValueCompareString tgnsch = new CondElementValueCompareString(Type01_TransactionGeographicNameSetCode.Info, tgncsElement, "GENC", false);


            foreach (var record in t12_003recs.ToList())
            {
                FieldTypeElement detail = record.GetElementsByNameAndType<FieldTypeElement>(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ForensicDentalSetting.Type12_ForensicDentalSetting_2013.Info, true).FirstOrDefault();
                // A dental record with no setting element is skipped and gets no country-code
                // result; later dental records are still checked.
                if (detail == null) continue;

                Xml_Information country2 = Type12_ForensicSourceCountryISO3166Alpha2Code_2013.Info;
                Xml_Information country3 = Type12_ForensicSourceCountryISO3166Alpha3Code_2013.Info;
                Xml_Information countryN = Type12_ForensicSourceCountryISO3166NumericCode_2013.Info;

                // The false argument limits each search differently from the deep searches above,
                // and each search can return several matches.
                List<ValueElement> c2 = detail.GetElementsByNameAndType<ValueElement>(country2, false);
                List<ValueElement> c3 = detail.GetElementsByNameAndType<ValueElement>(country3, false);
                List<ValueElement> cN = detail.GetElementsByNameAndType<ValueElement>(countryN, false);

                CondElementPresent f2p = new CondElementPresent(country2, c2, true);
                CondElementPresent f3p = new CondElementPresent(country3, c3, true);
                CondElementPresent fnp = new CondElementPresent(countryN, cN, true);

                // The three presence conditions are grouped with the flag true. The group forms
                // the then-part, applied only when the Type-1 code condition holds.
                ConditionGroup group = new ConditionGroup(new List<IConditional> { f2p, f3p, fnp }, true);

                string testName = detail.TestNameFormat("Value-Dependent", SharedConstants.Niem);

                // The result goes on the setting element, so each dental record reports
                // separately.
                detail.Results.Add(ConditionalTests.TestIfThen(testName, tgnsch, group));
            }

        }
    }    
}
