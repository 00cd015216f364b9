/*
 * Runs record-level conformance checks on parsed records and stores their outcomes as Result
 * entries. Most Add* overrides follow one pattern: skip a null record, build a test name of the
 * form "Type{record type}-Conditional-{a}-{b}", run the matching inherited Test* check, and append
 * the Result to the record's Results list. The Return* overrides build the same names but hand the
 * Result back to the caller instead of storing it. FieldOccurrencesDetailed checks how often each
 * listed field number occurs. It adds an L1 result for each field that breaks an occurrence rule,
 * and one summary result for reserved fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional
{
    public class RecordLevelTests_An2013 : RecordLevelTests
    {
        /// <summary>
        /// A null record adds nothing. The name uses the trigger field's mnemonic and the
        /// constrained value's mnemonic, so for record type 4 with "IMP" and "FGP" it is
        /// "Type4-Conditional-IMP-FGP".
        /// </summary>
        public override void AddTestCondFieldPresentThenValueConstraint(TraditionalRecord rec, uint ifFldNum, string ifFldMnem, IHasValueDescription vc, ValueDescriptions vd, ValueTest vt, bool iff = false, bool warning = false)
        {
            if (rec == null) return;
            string testName = string.Format("Type{0}-Conditional-{1}-{2}", rec.RecordType, ifFldMnem, vd.Mnemonic);
            rec.Results.Add(TestCondFieldPresentThenValueConstraint(testName, rec, ifFldNum, ifFldMnem, vc, vd, vt, iff, warning));
        }

        /// <summary>
        /// Same as the single-constraint overload, but checks a list of value holders;
        /// passIfAnyValid is passed through to decide how the list's individual outcomes combine.
        /// </summary>
        public override void AddTestCondFieldPresentThenValueConstraint(TraditionalRecord rec, uint ifFldNum, string ifFldMnem, List<IHasValueDescription> vc, ValueDescriptions vd, ValueTest vt, bool iff = false, bool warning = false, bool passIfAnyValid = true)
        {
            if (rec == null) return;
            string testName = string.Format("Type{0}-Conditional-{1}-{2}", rec.RecordType, ifFldMnem, vd.Mnemonic);
            rec.Results.Add(TestCondFieldPresentThenValueConstraint(testName, rec, ifFldNum, ifFldMnem, vc, vd, vt, iff, warning, passIfAnyValid));
        }

        /// <summary>
        /// Reversed direction: the value constraint is the condition and the field's presence is
        /// the consequence, so the name puts the value mnemonic before the field mnemonic.
        /// </summary>
        public override void AddTestCondValueConstraintThenFieldPresent(TraditionalRecord rec, List<IHasValueDescription> vc, ValueDescriptions vd, ValueTest vt, uint thenFldNum, string thenFldMnem, bool iff = false, bool warning = false, bool passIfAnyValid = true)
        {
            if (rec == null) return;
            string testName = string.Format("Type{0}-Conditional-{1}-{2}", rec.RecordType, vd.Mnemonic, thenFldMnem);
            rec.Results.Add(TestCondValueConstraintThenFieldPresent(testName, rec, vc, vd, vt, thenFldNum, thenFldMnem, iff, warning, passIfAnyValid));
        }

        /// <summary>
        /// The single-holder form takes negatePresent in the slot where the list overload takes
        /// passIfAnyValid and passes it to the inherited check in that position.
        /// </summary>
        public override void AddTestCondValueConstraintThenFieldPresent(TraditionalRecord rec, IHasValueDescription vc, ValueDescriptions vd, ValueTest vt, uint thenFldNum, string thenFldMnem, bool iff = false, bool warning = false, bool negatePresent = false)
        {
            if (rec == null) return;
            string testName = string.Format("Type{0}-Conditional-{1}-{2}", rec.RecordType, vd.Mnemonic, thenFldMnem);
            rec.Results.Add(TestCondValueConstraintThenFieldPresent(testName, rec, vc, vd, vt, thenFldNum, thenFldMnem, iff, warning, negatePresent));
        }


        /// <summary>
        /// Unlike the other conditional names, this one uses the two descriptions' field numbers
        /// rather than mnemonics, e.g. "Type9-Conditional-5-7".
        /// </summary>
        public override void AddTestCondValueConstraintsCompare(TraditionalRecord rec, IHasValueDescription ifVc, ValueDescriptions ifVd, ValueTest ifVt, IHasValueDescription thenVc, ValueDescriptions thenVd, ValueTest thenVt, bool iff = false, bool warning = false)
        {
            if (rec == null) return;
            string testName = string.Format("Type{0}-Conditional-{1}-{2}", rec.RecordType, ifVd.FieldNumber, thenVd.FieldNumber);
            rec.Results.Add(TestCondValueConstraintsCompare(testName, rec, ifVc, ifVd, ifVt, thenVc, thenVd, thenVt, iff, warning));
        }

        /// <summary>
        /// Pure presence rule: the then-field is checked only in terms of whether it occurs, with
        /// iff and warning forwarded unchanged.
        /// </summary>
        public override void AddTestConditionalFieldPresent(TraditionalRecord rec, uint ifFldNum, string ifFldMnem, uint thenFldNum, string thenFldMnem, bool iff = false, bool warning = false)
        {
            if (rec == null) return;
            string testName = string.Format("Type{0}-Conditional-{1}-{2}", rec.RecordType, ifFldMnem, thenFldMnem);
            rec.Results.Add(TestConditionalFieldPresent(testName, rec, ifFldNum, ifFldMnem, thenFldNum, thenFldMnem, iff, warning));
        }

        /// <summary>
        /// Both field pairs are named in the order given; the inherited check decides how their
        /// joint presence is judged.
        /// </summary>
        public override void AddTestConditionalFieldPresentNand(TraditionalRecord rec, uint firstFldNum, string firstFldMnem, uint secondFldNum, string secondFldMnem)
        {
            if (rec == null) return;
            string testName = string.Format("Type{0}-Conditional-{1}-{2}", rec.RecordType, firstFldMnem, secondFldMnem);
            rec.Results.Add(TestConditionalFieldPresentNand(testName, rec, firstFldNum, firstFldMnem, secondFldNum, secondFldMnem));
        }

        /// <summary>
        /// Named exactly like the NAND variant, so a record that receives both checks for the same
        /// pair gets two results with identical names.
        /// </summary>
        public override void AddTestConditionalFieldPresentXor(TraditionalRecord rec, uint firstFldNum, string firstFldMnem, uint secondFldNum, string secondFldMnem)
        {
            if (rec == null) return;
            string testName = string.Format("Type{0}-Conditional-{1}-{2}", rec.RecordType, firstFldMnem, secondFldMnem);
            rec.Results.Add(TestConditionalFieldPresentXor(testName, rec, firstFldNum, firstFldMnem, secondFldNum, secondFldMnem));
        }

        /// <summary>
        /// The testNameStr argument is not used. The result is attached to field 1's own Results
        /// rather than the record's, and its Test name is rewritten with the field's format. No
        /// result is stored when the record, field 1 or the computed result is null.
        /// </summary>
        public override void AddTestTaggedRecordHeaderEqLength(TaggedRecord rec, string testNameStr = "Field001EqualsRecordLength")
        {
            //add the Header Field001 Value-Dependent Range
            if (rec == null) return;
            TraditionalField fld001 = rec.GetFirstOccurrenceByNumber<TraditionalField>(1);
            if (fld001 == null) return;
            Result result = TestTaggedRecordHeaderEqLength(rec, "Value-Dependent");
            if (result == null) return;
            result.Test = fld001.TestNameFormat("Value-Dependent");
            fld001.Results.Add(result);
        }

        /// <summary>
        /// Thin override that forwards straight to the inherited ValuesHpoVpos with the same
        /// arguments.
        /// </summary>
        public override void AddTest_ValuesHpoVpo(TaggedRecord rec, List<uint> fldNums, string minVal)
        {
            ValuesHpoVpos(rec, fldNums, minVal);
        }

        /// <summary>
        /// Forwards field number 21 and the four numbers 1 to 4 to the inherited dependency check,
        /// unchanged.
        /// </summary>
        public override void AddTest_Values_XX_021(TraditionalRecord rec)
        {
            Test_Values_Dependent_On_Hll_Vll(rec, 21, 1, 2, 3, 4);
        }

        /// <summary>
        /// Builds the test name by nesting the description's "CondCode Dependent" format inside the
        /// record's format (with a null second argument), then calls the four-argument overload.
        /// Unlike the other overrides, this one reads rec before any null check.
        /// </summary>
        public override void AddTestsImageCondCodeDependent(TraditionalRecord rec, ValueDescriptions imgFldDesc, ValueDescriptions abcDesc)
        {
            AddTestsImageCondCodeDependent(rec, imgFldDesc, abcDesc, rec.TestNameFormat(imgFldDesc.TestNameFormat("CondCode Dependent"), null));
        }

        public override void MandatoryFieldsPresent(TraditionalRecord record, List<uint> mandatoryFieldNumbers, string blockName = "")
        {
        }

        #region Return Traditional Tests

        /// <summary>
        /// Same name and check as AddTestCondFieldPresentThenValueConstraint, but returns the
        /// Result, or null for a null record, so the caller decides where it goes.
        /// </summary>
        public override Result ReturnTestCondFieldPresentThenValueConsCondFieldPresentThenValueConstraint(TraditionalRecord rec, uint ifFldNum, string ifFldMnem, IHasValueDescription vc, ValueDescriptions vd, ValueTest vt, bool iff = false, bool warning = false)
        {
            if (rec == null) return null;
            string testName = string.Format("Type{0}-Conditional-{1}-{2}", rec.RecordType, ifFldMnem, vd.Mnemonic);
            return TestCondFieldPresentThenValueConstraint(testName, rec, ifFldNum, ifFldMnem, vc, vd, vt, iff, warning);
        }

        /// <summary>
        /// Returns the value-then-presence result. It always passes false as the last argument,
        /// which is the negatePresent slot in the matching Add overload.
        /// </summary>
        public override Result ReturnTestCondValueConstraintThenFieldPresent(TraditionalRecord rec, IHasValueDescription vc, ValueDescriptions vd, ValueTest vt, uint thenFldNum, string thenFldMnem, bool iff = false, bool warning = false)
        {
            if (rec == null) return null;
            string testName = string.Format("Type{0}-Conditional-{1}-{2}", rec.RecordType, vd.Mnemonic, thenFldMnem);
            return TestCondValueConstraintThenFieldPresent(testName, rec, vc, vd, vt, thenFldNum, thenFldMnem, iff, warning, false);
        }

        /// <summary>
        /// The record argument is ignored; the name comes only from the description, formatted with
        /// "Value-Dependent".
        /// </summary>
        public override string ScanResRangeName(TraditionalRecord rec, ValueDescriptions vd)
        {
            return vd.TestNameFormat("Value-Dependent");
        }
        #endregion

        /// <summary>
        /// Applies the checks in a fixed order: deprecated, legacy, exactly one, one or more, one
        /// or fewer, then reserved. A null list skips its check. An empty blockName gives names
        /// like "Type10-10.005-Occurrences"; blockName "B" gives "Type10-B-10.005-Occurrences".
        /// Field numbers are zero-padded to three digits.
        /// </summary>
        public void FieldOccurrencesDetailed(TraditionalRecord rec,
           List<uint> oneList,
           List<uint> oneOrFewerList,
           List<uint> reservedList = null,
           List<uint> deprecatedList = null,
           List<uint> legacyList = null,
           List<uint> oneOrMoreList = null,
           string blockName = "")
        {
            if (rec == null) return;

            //check deprecated
            if (deprecatedList != null)
            {
                // A deprecated field should occur zero times. A result is added only when the
                // occurrence check is not Ok, and that check's own status is used as given.
                foreach (uint fldNum in deprecatedList.ToList())
                {
                    eResult result = FieldOccurrenceEquals(rec, fldNum, 0).Results;
                    // The message counts only fields whose record type matches this record's and
                    // whose number matches. Any count other than 1, including 0, uses the plural
                    // "instances are".
                    int instances = rec.Fields.Count(fld => fld.RecordType == rec.RecordType && fld.FieldNumber == fldNum);
                    if (result != eResult.Ok)
                    {
                        string testName = string.Format("Type{0}-{2}{0}.{1:000}-Deprecated", rec.RecordType, fldNum, blockName == string.Empty ? blockName : string.Format("{0}-", blockName));
                        rec.Results.Add(new Result(eLevel.L1,
                            testName, result,
                            string.Format("Field {0}.{1:000} is deprecated and shall not be present. {2} {3} present.",
                                rec.RecordType, fldNum, instances, instances == 1 ? "instance is" : "instances are")));
                    }
                }
            }
            //check legacy
            if (legacyList != null)
            {
                // Legacy fields are also expected zero times, but any non-Ok outcome is collapsed
                // to Error before the status is stored.
                foreach (uint fldNum in legacyList.ToList())
                {
                    eResult result = FieldOccurrenceEquals(rec, fldNum, 0).Results == eResult.Ok ? eResult.Ok : eResult.Error;
                    int instances = rec.Fields.Count(fld => fld.RecordType == rec.RecordType && fld.FieldNumber == fldNum);

                    // As with deprecated fields, a passing legacy check adds no result, so only
                    // offending fields appear in Results.
                    if (result != eResult.Ok)
                    {
                        string testName = string.Format("Type{0}-{2}{0}.{1:000}-Legacy", rec.RecordType, fldNum, blockName == string.Empty ? blockName : string.Format("{0}-", blockName));
                        rec.Results.Add(new Result(eLevel.L1,
                             testName, result,
                             string.Format("Field {0}.{1:000} is supported only as a legacy field and should not be included in new implementations. {2} {3} present.",
                                rec.RecordType, fldNum, instances, instances == 1 ? "instance is" : "instances are")));
                    }
                }
            }
            //check one exactly
            if (oneList != null)
            {
                // Mandatory single fields always get a result, passing or not. With two copies of
                // 10.005 the message ends "2 instances are present."
                foreach (uint fldNum in oneList.ToList())
                {
                    int instances = rec.Fields.Count(fld => fld.RecordType == rec.RecordType && fld.FieldNumber == fldNum);
                    eResult result = FieldOccurrenceEquals(rec, fldNum, 1).Results;
                    string testName = string.Format("Type{0}-{2}{0}.{1:000}-Occurrences", rec.RecordType, fldNum, blockName == string.Empty ? blockName : string.Format("{0}-", blockName));
                    rec.Results.Add(new Result(eLevel.L1,
                         testName, result,
                         string.Format("Exactly one instance of Field {0}.{1:000} must be present. {2} {3} present.",
                             rec.RecordType, fldNum, instances, instances == 1 ? "instance is" : "instances are")));
                }
            }
            //check one or more
            if (oneOrMoreList != null)
            {
                // Always records a result. It passes when the field occurs at least once; a count
                // of 0 produces "0 instances are present."
                foreach (uint fldNum in oneOrMoreList.ToList())
                {
                    int instances = rec.Fields.Count(fld => fld.RecordType == rec.RecordType && fld.FieldNumber == fldNum);
                    eResult result = FieldOccurrenceGreaterThanEqual(rec, fldNum, 1).Results;
                    string testName = string.Format("Type{0}-{2}{0}.{1:000}-Occurrences", rec.RecordType, fldNum, blockName == string.Empty ? blockName : string.Format("{0}-", blockName));
                    rec.Results.Add(new Result(eLevel.L1,
                         testName, result,
                         string.Format("One or more instances of Field {0}.{1:000} must be present. {2} {3} present.",
                             rec.RecordType, fldNum, instances, instances == 1 ? "instance is" : "instances are")));
                }
            }
            //check one or fewer
            if (oneOrFewerList != null)
            {
                // Optional single fields also always get a result. Absence passes because the
                // check is at most one, not exactly one.
                foreach (uint fldNum in oneOrFewerList.ToList())
                {
                    int instances = rec.Fields.Count(fld => fld.RecordType == rec.RecordType && fld.FieldNumber == fldNum);
                    eResult result = FieldOccurrenceLessThanEqual(rec, fldNum, 1).Results;
                    string testName = string.Format("Type{0}-{2}{0}.{1:000}-Occurrences", rec.RecordType, fldNum, blockName == string.Empty ? blockName : string.Format("{0}-", blockName));
                    rec.Results.Add(new Result(eLevel.L1,
                         testName, result,
                         string.Format("If Field {0}.{1:000} is present, it must occur only once. {2} {3} present.",
                             rec.RecordType, fldNum, instances, instances == 1 ? "instance is" : "instances are")));
                }
            }
            //check reserved fields
            eResult reservedStatus = eResult.Ok;
            // The reserved summary name carries no field number, so each call produces at most one
            // reserved-fields result per record.
            string testNameReserved = string.Format("Type{0}-{1}ReservedFields", rec.RecordType, blockName == string.Empty ? blockName : string.Format("{0}-", blockName));
            StringBuilder sb = new StringBuilder();
            if (reservedList != null)
            {
                // Keeps each reserved number that occurs more than zero times. Duplicates in
                // reservedList would be listed twice.
                List<uint> resultList = reservedList.Where(fNum => FieldOccurrenceGreaterThan(rec, fNum, 0).Results == eResult.Ok).ToList();

                if (resultList.ToList<uint>().Any())
                {
                    sb.Append("The following reserved ");
                    sb.Append(resultList.Count<uint>() > 1 ? "Fields are present: " : "Field is present: ");
                    foreach (uint fNum in resultList.ToList<uint>())
                        sb.Append(string.Format("{0}.{1:000}, ", rec.RecordType, fNum));
                    // Strips the trailing ", " left by the loop. For reserved 3 and 7 in type 14,
                    // the message reads "The following reserved Fields are present: 14.003,
                    // 14.007".
                    sb.Remove(sb.Length - 2, 2);
                    reservedStatus = eResult.Warning;
                }
                // Added whenever reservedList is non-null. When no reserved field occurs, the
                // status stays Ok and the message is empty.
                rec.Results.Add(new Result(eLevel.L1,
                            testNameReserved,
                            reservedStatus,
                            sb.ToString()));
            }
        }
    }
}
