/*
 * Runs the 2011 edition's NIEM XML structural tests on a transaction and adds each outcome to the
 * shared Transaction.Results list. Pretest runs the base pretests first and then adds, in a fixed
 * order, checks on which records are present, on reserved category codes, on the content record
 * count, on the Type-1 resolution conditions and on the 10.039 condition. It then registers an
 * existence test on every record that is not Type-1. The TestCntRecAndIdcMatchesRecords override
 * compares the record category codes and IDC values listed in the Type-1 content record summaries,
 * position by position, with the records actually present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentRecordSummary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionImageResolutionDetails;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionImageResolutionDetails.NativeScanningResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionImageResolutionDetails.NominalTransmittingResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PhysicalFeatureReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using ValueElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes.ValueElement;
using NiemRecordElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes.RecordElement;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K11_XML
{
    /// <summary>
    /// These attributes tell XmlSerializer which condition, result and range types may appear when
    /// an instance of this class is serialized.
    /// </summary>
    [XmlInclude(typeof(CondElementCountCompare))]
    [XmlInclude(typeof(CondElementPresent))]
    [XmlInclude(typeof(CondElementValueCompareString))]
    [XmlInclude(typeof(CondElementValueInclusiveRange))]
    [XmlInclude(typeof(CondElementValueMemberOf))]
    [XmlInclude(typeof(CondElementValueCompare))]
    [XmlInclude(typeof(Result))]
    [XmlInclude(typeof(ConditionGroup))]
    [XmlInclude(typeof(ValueRange))]
    [XmlInclude(typeof(NiemTransactionTester.IdcInfo))]
    public class NiemTransactionTester2011 : NiemTransactionTester
    {
        /// <summary>
        /// All state comes from the base class; the transaction passed here is the one every test
        /// reads and writes its results into.
        /// </summary>
        public NiemTransactionTester2011(NiemTransaction transaction, IRecordInfo recInfo) : base(transaction, recInfo)
        {
        }

        public override void Pretest()
        {
            // The base pretests run first, so their results come before every result added below.
            base.Pretest();
            Transaction.Results.Add(TestRequiredRecords());
            Transaction.Results.Add(TestType1OccurOnce());
            Transaction.Results.Add(TestRecordsReserved());

            // The second TestNameFormat argument is null here, unlike the calls that pass
            // SharedConstants.Niem.
            Transaction.Results.Add(Test1_003ContentRecordQuantityEqualsRecordCount(Transaction.TestNameFormat("CRCEqualsRecordCount", null)));

            // AddRange is used because TestConditionalType1Resolution returns two results, one for
            // 1.011 and one for 1.012.
            Transaction.Results.AddRange(TestConditionalType1Resolution());

            // The opaque test only records a statement that multiple non-Type-1 records are
            // allowed; it checks nothing in the transaction.
            Transaction.Results.Add(
                ConditionalTests.TestOpaque(Transaction.TestNameFormat("Record Occurrences", null),
                    "Opaque (No Restriction). There may be multiple records in a transaction of each record type other than Type-1."));

            // This call adds its result to Transaction.Results itself instead of returning it.
            AddTest10_039CondCodeDependent(Transaction.TestNameFormat("10.039-CondCode Dependent", SharedConstants.Niem));

            // ToList materializes the records into a new list before the loop, so the loop runs
            // over that snapshot.
            foreach (NiemRecordElement record in
                Transaction.GetRecords<NiemRecordElement>().ToList())
                if (record.RecordType == 1)
                    continue;
                else record.AddTest002Exists();
        }

        /// <summary>
        /// Builds one if/then/else test for the native scanning resolution and one for the nominal
        /// transmitting resolution, both using the same Type-4 presence condition. Each test's
        /// then-branch is an inclusive range of 19.29 to 20.08 and its else-branch is membership in
        /// notValidValues. The results are returned in that order and are not added to
        /// Transaction.Results here.
        /// </summary>
        public IEnumerable<Result> TestConditionalType1Resolution()
        {
            string resXTest = Transaction.TestNameFormat("1.011-Conditional", SharedConstants.Niem);
            string resYTest = Transaction.TestNameFormat("1.012-Conditional", SharedConstants.Niem);

            Xml_Information resX = Type01_NativeScanningResolutionValue.Info;
            Xml_Information resY = Type01_NominalTransmittingResolutionValue.Info;
            Xml_Information type4Info = Type04PackageHighResolutionGrayscaleImageRecord.Info;

            // Two string spellings of a zero resolution are listed, because membership here
            // compares the value as text.
            List<string> notValidValues = new List<string>
                                              {
                                                  "00.00",
                                                  "0.00"
                                              };

            // When there is no Type-1 record, type1 is null, and the ?. operators leave both
            // resolution elements null. The conditions below then receive null elements.
            RecordElement type1 = Transaction.GetRecordsByName(Type01PackageInformationRecord_2011.Info).FirstOrDefault();
            ValueElement resVal_Native = type1?.GetElementsByNameAndType<ValueElement>(resX, true).FirstOrDefault();
            ValueElement resVal_Nominal = type1?.GetElementsByNameAndType<ValueElement>(resY, true).FirstOrDefault();
            List<RecordElement> record4_List = Transaction.GetRecordsByName(type4Info).ToList();

            // The presence condition gets every Type-4 record found by name, so an empty list
            // stands for no Type-4 record.
            CondElementPresent type4Present = new CondElementPresent(type4Info, record4_List, false);
            CondElementValueInclusiveRange nativeInRange = new CondElementValueInclusiveRange(resX, resVal_Native, 19.29, 20.08);
            CondElementValueInclusiveRange nominalInRange = new CondElementValueInclusiveRange(resY, resVal_Nominal, 19.29, 20.08);
            CondElementValueMemberOf nativeInvalidValue = new CondElementValueMemberOf(resX, resVal_Native, notValidValues);
            CondElementValueMemberOf nominalInvalidValue = new CondElementValueMemberOf(resY, resVal_Nominal, notValidValues);

            // Both tests share the same type4Present instance, so the branch that applies is
            // chosen by the same condition for both resolutions.
            Result resXTestResult = ConditionalTests.TestIfThenElse(resXTest, type4Present, nativeInRange, nativeInvalidValue);
            Result resYTestResult = ConditionalTests.TestIfThenElse(resYTest, type4Present, nominalInRange, nominalInvalidValue);

            return new List<Result> { resXTestResult, resYTestResult };
        }

        /// <summary>
        /// Passes only if exactly one root element matches the Type-1 package name and at least one
        /// does not. For example, one Type-1 and three others gives Ok, while two Type-1, or a
        /// Type-1 alone, gives Error.
        /// </summary>
        public Result TestRequiredRecords()
        {
            string testName = Transaction.TestNameFormat("Required Records", SharedConstants.Niem);

            // Records are told apart by the fully qualified name of their root node, not by a
            // record type number.
            int countOfRecType1 =
                Transaction.Elements.Count(
                    rec => rec.RootNode.FullyQualifiedName() == Type01PackageInformationRecord_2011.Info.FullyQualifiedElementName);
            int countOfRecNonType1 =
                Transaction.Elements.Count(
                    rec => rec.RootNode.FullyQualifiedName() != Type01PackageInformationRecord_2011.Info.FullyQualifiedElementName);

            eResult result = countOfRecType1 == 1 && countOfRecNonType1 >= 1 ? eResult.Ok : eResult.Error;
            // The suffix is empty for a count of 1, giving "Record", and "s" otherwise, so a count
            // of 0 reads "(0) Type-1 Records".
            string message = $"Is there only one Type-1 Record and at least one other Record Type present? " +
                             $"Found ({countOfRecType1}) Type-1 Record{(countOfRecType1 == 1 ? string.Empty : "s")}, and ({countOfRecNonType1}) other records.";

            return new Result(eLevel.Parse, testName, result, message);
        }

        /// <summary>
        /// This overlaps with TestRequiredRecords but finds Type-1 records through GetRecordsByName
        /// and reports only their count.
        /// </summary>
        public Result TestType1OccurOnce()
        {
            string testName = Transaction.TestNameFormat("Type1-OccursOnce", SharedConstants.Niem);
            List<RecordElement> type1Records = Transaction.GetRecordsByName(Type01PackageInformationRecord_2011.Info);
            int count = type1Records.Count();
            string message = $"The number of Type-1 Records present ({count}) shall be equal to the expected number ({1}).";

            return new Result(eLevel.Parse, testName, count == 1 ? eResult.Ok : eResult.Error, message);
        }

        /// <summary>
        /// Fails when any record category code in the transaction falls within 11, 12, or 22 to 97.
        /// </summary>
        public Result TestRecordsReserved()
        {
            string testName = Transaction.TestNameFormat("Records-Reserved", SharedConstants.Niem);
            string message = "Record category codes 11, 12, and 22 to 97 are reserved.";
            // Single codes are written as ranges whose bounds are equal, so MemberOfMultipleRanges
            // can treat all three entries alike.
            List<ValueRange> invalid = new List<ValueRange>
                                           {
                                               new ValueRange(11, 11),
                                               new ValueRange(12, 12),
                                               new ValueRange(22, 97)
                                           };

            // The true argument is also passed to other element searches in this class that gather
            // nested elements, here the category codes of every content record summary.
            List<ValueElement> recordCategoryCodes =
                Transaction.GetElementsByNameAndType<ValueElement>(RecordCategoryCodeBase.Info, true).ToList();

            // A code is kept when the membership check returns Ok, that is, when it lies inside a
            // reserved range. The list therefore holds the offending codes.
            List<ValueElement> invalidCodes = recordCategoryCodes.Where(recCat => AssertTest.MemberOfMultipleRanges(eLevel.Parse, testName, recCat.GetValueString(), invalid).Results == eResult.Ok).ToList();
            
            // Elements whose value string is empty are dropped, so they can never count as
            // reserved codes.
            invalidCodes.RemoveAll(res => res.GetValueString() == string.Empty);
            if (invalidCodes.Count == 0)
            {
                message += " No record types in the transaction are reserved.";
                return new Result(eLevel.Parse, testName, eResult.Ok, message);
            }
            else
            {
                string failedRecordTypes = string.Empty;
                // This builds "code, " for each reserved code. For example, codes 11 and 30 give
                // "11, 30, ".
                failedRecordTypes = invalidCodes.Aggregate(failedRecordTypes, (current, sValid) => current + (sValid.GetValueString() + ", "));
                // The list is not empty here, so both separators exist. Removing from the last
                // space and then from the last comma turns "11, 30, " into "11, 30".
                failedRecordTypes = failedRecordTypes.Remove(failedRecordTypes.LastIndexOf(' '));
                failedRecordTypes = failedRecordTypes.Remove(failedRecordTypes.LastIndexOf(','));

                message += $" The following reserved category codes are present: ({failedRecordTypes}).";

                return new Result(eLevel.Parse, testName, eResult.Error, message);
            }
        }

        /// <summary>
        /// Any failure found in the record order ends the method early with a single error result
        /// for the record test, and any IDC mismatch found in the loop below ends it early with a
        /// single error result for the IDC test. Only paths that pass the record checks return both
        /// results.
        /// </summary>
        public override List<Result> TestCntRecAndIdcMatchesRecords()
        {
            string testNameRec = Transaction.TestNameFormat("CNT-REC-Matches Records", SharedConstants.Niem);
            string testNameIdc = Transaction.TestNameFormat("CNT-IDC-Matches Records", SharedConstants.Niem);

            Xml_Information type1ContentSummary = Type01_ContentRecordSummary_2011.Info;
            Xml_Information recCatInfo = RecordCategoryCodeBase.Info;
            Xml_Information idcInfo = ImageReferenceIdentificationBase.Info;
            Xml_Information type1Package = Type01PackageInformationRecord_2011.Info;

            // Each StringBuilder holds the rule text. Every return path appends exactly one detail
            // sentence to it before calling ToString.
            StringBuilder messageRec =
                new StringBuilder(
                    $"All records in the transaction (other than Type-1) must appear in the order specified by the <{recCatInfo.FullyQualifiedElementName}> element in the <{type1ContentSummary.FullyQualifiedElementName}> elements of record <{type1Package.FullyQualifiedElementName}>. ");
            StringBuilder messageIdc =
                new StringBuilder(
                    $"All records in the transaction (other than Type-1) must contain the IDC value specified by the <{idcInfo.FullyQualifiedElementName}> element in the <{type1ContentSummary.FullyQualifiedElementName}> elements of record <{type1Package.FullyQualifiedElementName}>. ");

            // The summaries are kept in document order, and this order is what is compared with
            // the order of the records below.
            List<Element> contentRecordSummaries = Transaction.GetElementsByName(type1ContentSummary, true).ToList();

            List<ValueElement> idcElementValues = new List<ValueElement>();
            List<uint> recElementValues = new List<uint>();
            List<uint> recTypesPresent = new List<uint>();
            // crsCount is one-based and counts only the summaries already processed, for use in
            // error messages.
            int crsCount = 1;
            foreach (Element type1Crs in contentRecordSummaries.ToList())
            {
                ValueElement recCatCodeElement = type1Crs.GetElementsByNameAndType<ValueElement>(recCatInfo).FirstOrDefault();
                ValueElement idcVal = type1Crs.GetElementsByNameAndType<ValueElement>(idcInfo).FirstOrDefault();

                // A missing category code stops the whole test, so later summaries are not
                // examined.
                if (recCatCodeElement == null)
                {
                    return new List<Result>
                    {
                        new Result(eLevel.L2, testNameRec, eResult.Error, messageRec.Append(
                            $"Element <{recCatInfo.FullyQualifiedElementName}> is missing in <{type1ContentSummary.FullyQualifiedElementName}> element {crsCount} of {contentRecordSummaries.Count}.").ToString())
                    };
                }


                uint recType;
                string strRecType = recCatCodeElement.GetValueString();
                // A code that GetValueUint cannot read as an unsigned integer also stops the test,
                // and the raw string is quoted in the message.
                if (!recCatCodeElement.GetValueUint(out recType))
                {
                     return new List<Result>
                    {
                        new Result(eLevel.L2, testNameRec, eResult.Error, messageRec.Append(
                            $"Element <{recCatInfo.FullyQualifiedElementName}> value ({strRecType}) is not a positive Integer for <{type1ContentSummary.FullyQualifiedElementName}> element {crsCount} of {contentRecordSummaries.Count}.").ToString())
                    };

                }

                // Only IDC elements that exist are collected, so idcElementValues can be shorter
                // than recElementValues; the count check at 278 reports that.
                if (idcVal != null)
                {
                    idcElementValues.Add(idcVal);
                }
                recElementValues.Add((recType));
                crsCount++;
            }

            // The record types present are taken in transaction order with Type-1 left out, to
            // line up with the summaries, which describe only the other records.
            recTypesPresent.AddRange(
                Transaction.GetRecords().Where(rec => rec.RecordType != 1).Select(rec => rec.RecordType));


            // The counts must match before the position loop, so that loop can index both lists
            // safely.
            if (recElementValues.Count != recTypesPresent.Count)
            {
                return new List<Result>
                           {
                               new Result(eLevel.L2,testNameRec, eResult.Error, messageRec.Append(
                                   $"The number of <{recCatInfo.FullyQualifiedElementName}> elements ({recElementValues.Count}) does not equal the number of Type-2 through Type-99 records present ({recTypesPresent.Count})"
                                   ).ToString())
                           };
            }

            int countSpecifiedRec = recElementValues.Count;
            int countActualRec = recTypesPresent.Count;
            string specifiedRecs = CsvFormat.GetCsvFromList(recElementValues);
            string actualRecs = CsvFormat.GetCsvFromList(recTypesPresent);

            // The first difference by position fails the test. For example, specified [2, 4, 10]
            // and present [2, 10, 4] fail at i = 1, reported as position 2, type 10 found where 4
            // was specified.
            for (int i = 0; i < recElementValues.Count; i++)
            {
                if (recElementValues[i] != recTypesPresent[i])
                {
                    return new List<Result>
                               {
                                   new Result(eLevel.L2, testNameRec, eResult.Error,
                                              messageRec.Append(
                                                  $"Record Type {recTypesPresent[i]} was found at position {i + 1} in the transaction (not including Record Type-1), but Record Type {recElementValues[i]} is specified in the related <{recCatInfo.FullyQualifiedElementName}> element. The specified record types are [{specifiedRecs}] and the record types present are [{actualRecs}]. ").ToString())
                               };
                }
            }

            // idcResult stays null until an IDC check fails; null means all IDC checks passed.
            Result idcResult = null;
            List<ValueElement> idcElements = idcElementValues.Where(idc => idc != null).ToList();
            int idcCount = idcElements.Count(idc => idc != null);
            // GetIdcValues is inherited from the base class and gives the IDC values present,
            // compared by index with the summaries.
            List<uint> idcPresentVals = GetIdcValues();
            List<uint> idcSpecifiedVals = new List<uint>();

            // Values that cannot be read as unsigned integers are left out here, so
            // idcSpecifiedVals feeds only the message text.
            foreach (ValueElement idc in idcElements.ToList())
            {
                uint idcVal;
                if (idc.GetValueUint(out idcVal))
                {
                    idcSpecifiedVals.Add((idcVal));
                }
            }

            string idcSpecifiedValues = CsvFormat.GetCsvFromList(idcSpecifiedVals);
            string idcPresentedValues = CsvFormat.GetCsvFromList(idcPresentVals);

            // The first check requires one IDC element for each category code, the second one IDC
            // value present for each IDC element.
            if (idcCount != recElementValues.Count)
            {
                idcResult = new Result(eLevel.L2, testNameIdc, eResult.Error, messageIdc.Append(
                    $"The number of <{idcInfo.FullyQualifiedElementName}> elements ({idcCount}) does not equal the number of <{recCatInfo.FullyQualifiedElementName}> elements ({recElementValues.Count})"
                    ).ToString());
            }
            else if (idcCount!= idcPresentVals.Count())
            {
                idcResult = new Result(eLevel.L2, testNameIdc, eResult.Error, messageIdc.Append(
                   $"The number of <{idcInfo.FullyQualifiedElementName}> elements ({idcCount}) does not equal the number of IDC values present ({idcPresentVals.Count()})"
                   ).ToString());
            }
            else
            {
                // This loop is reached only when idcCount, recElementValues.Count and
                // idcPresentVals.Count are all equal, so every index is in range for all
                // three lists.
                for (int i = 0; recElementValues.Count() != i; i++)
                {
                    uint itemValue;
                    // An unreadable value records an error result but does not leave the loop, so
                    // the comparison below still runs for this index.
                    if(!idcElements[i].GetValueUint(out itemValue))
                    {
                        idcResult = new Result(eLevel.L2, testNameIdc, eResult.Error, messageIdc.Append(
                             $"Element <{idcInfo.FullyQualifiedElementName}> value ({idcElements[i].GetValueString()}) is not a positive Integer for <{type1ContentSummary.FullyQualifiedElementName}> element {i} of {contentRecordSummaries.Count}.").ToString());
                    }

                    // A mismatch at any position returns at once with only the IDC error,
                    // replacing any error result already recorded in idcResult.
                    if (itemValue != idcPresentVals[i])
                    {
                        return new List<Result>
                                   {
                                       new Result(eLevel.L2, testNameIdc, eResult.Error,
                                                  messageIdc.Append(
                                                      $"IDC value {idcPresentVals[i]} was found at position {i + 1} in the transaction (not including Record Type-1), but IDC value {itemValue} is specified in the related <{idcInfo.FullyQualifiedElementName}> element. The specified IDC values are [{idcSpecifiedValues}] and the IDC values present are [{idcPresentedValues}]. ")
                                                            .ToString())
                                   };
                    }
                }
            }

            // recElementValues and recTypesPresent already have equal counts, so reaching here
            // with a zero count means both lists are empty. Both tests then pass.
            if (countActualRec == 0 || countSpecifiedRec == 0)
            {
                return new List<Result>
                           {
                               new Result(eLevel.L2, testNameRec, eResult.Ok,
                                          messageRec.Append($"No records are specified and no records are present.")
                                                    .ToString()),
                               new Result(eLevel.L2, testNameIdc, eResult.Ok,
                                          messageIdc.Append("No IDC values are specified and no records are present.")
                                                    .ToString())
                           };
            }

            // Both the record checks and the IDC checks passed, so an Ok IDC result is built that
            // shows both value lists.
            if (idcResult == null)
            {
                idcResult = new Result(eLevel.L2, testNameIdc, eResult.Ok,
                                       messageIdc.Append(
                                           $"The ({idcCount}) specified IDC values [{idcSpecifiedValues}] match the ({idcPresentVals.Count}) IDC values that are present [{idcPresentedValues}].")
                                                 .ToString());
            }

            
            // The record result is Ok on this path, but idcResult may carry an error from the IDC
            // count checks or from an unreadable value.
            return new List<Result>
                        {
                            new Result(eLevel.L2, testNameRec, eResult.Ok,
                                       messageRec.Append(
                                           $"The ({countSpecifiedRec}) specified records [{specifiedRecs}] match the ({countActualRec}) records that are present [{actualRecs}].")
                                                 .ToString()),
                            idcResult
                        };
        }
   

        /// <summary>
        /// Builds an if/then test for condition 10.039: the if-part is whether any physical feature
        /// reference element exists in any Type-10 record. The then-part compares the Type-10
        /// record count, with 1 and 2 passed as its numeric arguments.
        /// </summary>
        public override void AddTest10_039CondCodeDependent(string testName)
        {
            Xml_Information type10Package = Type10PackageFacialAndSMTImageRecord.Info;
            Xml_Information featurePointsInformation = Type10_PhysicalFeatureReferenceIdentification.Info;

            // Type-10 records are found by package name, and this list is also passed to the count
            // condition.
            List<RecordElement> type10Images = Transaction.GetRecordsByName(type10Package);

            List<Element> featurePoints = new List<Element>();
            // The feature elements from every Type-10 record are gathered into one list, so the
            // presence condition covers the whole transaction, not a single record.
            foreach (RecordElement record10 in type10Images.ToList()){
                featurePoints.AddRange(record10.GetElementsByName(featurePointsInformation));
            }
            
            // The result goes straight into Transaction.Results, which is why the method returns
            // nothing.
            Transaction.Results.Add(
                ConditionalTests.TestIfThen(Transaction.TestNameFormat(testName, null),
                new CondElementPresent(featurePointsInformation, featurePoints, false),
                new CondElementCountCompare(type10Package, type10Images, 1, (uint)2)));


        }
    }
}
