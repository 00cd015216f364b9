/*
 * Builds validation results for a record and appends each one to the Results list of the record,
 * field or information item it concerns. The public Add* methods return early on a null record,
 * compose a test name from the record type and field numbers, and hand it to protected Test*
 * helpers. Those helpers pair CondFieldPresent, CondValueTest, CondVcValueCompare or
 * ConditionGroup objects and evaluate them through ConditionalTests. The class holds no state;
 * each call reads only the record and descriptions passed in. Many methods take a warning flag
 * that turns non-Ok outcomes into Warning, and the resolution checks read SLC from field 8 to
 * choose inch or centimetre thresholds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Hash.Algorithms;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.InformationItem;
using TaggedInformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional
{
    /// <summary>
    /// A class of methods for encapsulating some of the most common (repetitive) RecordLevel tests.
    /// If you find that you are using a large amount of code in several places with slight modifications
    /// then you may consider refactoring this code to leverage at least one of these methods.
    /// </summary>
    public class RecordLevelTests
    {
        #region Conditional Tests
        /// <summary>
        /// Add the test to the resulting Record.Results property
        ///     If rec.FldX.Exists then rec.FldZ.VCY must Exist
        /// Imagine FldX.Value equals 4 (ie HLL equals 256), then FldZ.ValyY.Value = 168 (if this test allows 168 to be a valid response)
        ///     Example of Required field present: If 13.001 then 13.004
        /// </summary>
        public virtual void AddTestCondFieldPresentThenValueConstraint(TraditionalRecord rec, uint ifFldNum,
            string ifFldMnem, IHasValueDescription vc, ValueDescriptions vd, ValueTest vt, bool iff = false,
            bool warning = false)
        {
            // A null record yields no result at all rather than an error result. The same guard
            // opens each Add* wrapper, so a caller may pass a record lookup that found nothing and
            // simply get no entry.
            if (rec == null)
                return;

            // The {1:000} slot pads the field number to three digits. For example, record type 4,
            // ifFldNum 1 and a mnemonic "MNE" give "Type4-4.001-CondCode Dependent-MNE".
            string testName = string.Format("Type{0}-{0}.{1:000}-CondCode Dependent-{2}",
                rec.RecordType, ifFldNum, vd.Mnemonic);

            // Presence of ifFldNum is the if-part and the value test on vc is the then-part. With
            // iff set, evaluation goes through TestIfAndOnlyIf instead of TestIfThen, and with
            // warning set a non-Ok outcome becomes Warning before it is added.
            rec.Results.Add(TestCondFieldPresentThenValueConstraint(testName, rec, ifFldNum,
                ifFldMnem, vc, vd, vt, iff, warning));
        }

        /// <summary>
        /// This overload tests a list of value holders against one ValueTest. passIfAnyValid is
        /// handed unchanged to the CondValueTest constructor, so it is the only difference from the
        /// single-holder overload above.
        /// </summary>
        public virtual void AddTestCondFieldPresentThenValueConstraint(TraditionalRecord rec, uint ifFldNum,
            string ifFldMnem, List<IHasValueDescription> vc, ValueDescriptions vd, ValueTest vt, bool iff = false,
            bool warning = false, bool passIfAnyValid = true)
        {
            if (rec == null)
                return;

            // The name format is identical to the single-holder overload, so both overloads report
            // under the same name for the same field and mnemonic.
            string testName = string.Format("Type{0}-{0}.{1:000}-CondCode Dependent-{2}",
                rec.RecordType, ifFldNum, vd.Mnemonic);

            rec.Results.Add(TestCondFieldPresentThenValueConstraint(testName, rec, ifFldNum,
                ifFldMnem, vc, vd, vt, iff, warning, passIfAnyValid));
        }


        /// <summary>
        /// Add the test to the resulting Record.Results property
        /// If FldZ.ValyY present then FldX.VC exists
        /// EG A Grayscale Image (Type-4) with 128W (ValyY) then ENRTY (VCX) must be present
        /// </summary>
        public virtual void AddTestCondValueConstraintThenFieldPresent(TraditionalRecord rec,
            List<IHasValueDescription> vc, ValueDescriptions vd, ValueTest vt, uint thenFldNum,
            string thenFldMnem, bool iff = false, bool warning = false, bool passIfAnyValid = true)
        {
            if (rec == null)
                return;

            // Here the name uses the value description's field number and the then-field mnemonic.
            // For example, type 4, vd.FieldNumber 8 and "MNE" give "Type4-4.008-CondCode
            // Dependent-MNE".
            string testName = string.Format("Type{0}-{0}.{1:000}-CondCode Dependent-{2}", rec.RecordType,
                vd.FieldNumber, thenFldMnem);

            // The order is reversed from AddTestCondFieldPresentThenValueConstraint: the value
            // test is the if-part and the presence of thenFldNum is the then-part.
            rec.Results.Add(TestCondValueConstraintThenFieldPresent(testName, rec, vc, vd, vt, thenFldNum,
                thenFldMnem, iff, warning, passIfAnyValid));
        }

        /// <summary>
        /// In this single-holder overload the last optional bool is negatePresent rather than
        /// passIfAnyValid. A positional call that supplies that final bool therefore binds it to a
        /// different meaning depending on whether vc is one holder or a list.
        /// </summary>
        public virtual void AddTestCondValueConstraintThenFieldPresent(TraditionalRecord rec,
            IHasValueDescription vc, ValueDescriptions vd, ValueTest vt, uint thenFldNum, string thenFldMnem,
            bool iff = false, bool warning = false, bool negatePresent = false)
        {
            if (rec == null)
                return;

            string testName = string.Format("Type{0}-{0}.{1:000}-CondCode Dependent-{2}", rec.RecordType,
                vd.FieldNumber, thenFldMnem);

            // negatePresent reaches only the CondFieldPresent of the then-part; the value test is
            // built without it.
            rec.Results.Add(TestCondValueConstraintThenFieldPresent(testName, rec, vc, vd, vt, thenFldNum,
                thenFldMnem, iff, warning, negatePresent));
        }

        /// <summary>
        /// Both sides are value tests, each with its own holder, description and ValueTest, and no
        /// field-presence condition is involved.
        /// </summary>
        public virtual void AddTestCondValueConstraintsCompare(TraditionalRecord rec, IHasValueDescription ifVc,
            ValueDescriptions ifVd, ValueTest ifVt, IHasValueDescription thenVc, ValueDescriptions thenVd,
            ValueTest thenVt, bool iff = false, bool warning = false)
        {
            if (rec == null)
                return;

            // The name is keyed on the if-side field number and the then-side mnemonic. Two
            // comparisons sharing both would report under the same name.
            string testName = string.Format("Type{0}-{0}.{1:000}-CondCode Dependent-{2}", rec.RecordType,
                ifVd.FieldNumber, thenVd.Mnemonic);

            rec.Results.Add(TestCondValueConstraintsCompare(testName, rec, ifVc, ifVd, ifVt, thenVc, thenVd,
                thenVt, iff, warning));
        }

        public virtual void AddTestConditionalFieldPresent(TraditionalRecord rec, uint ifFldNum,
            string ifFldMnem, uint thenFldNum, string thenFldMnem, bool iff = false, bool warning = false)
        {
            if (rec == null)
                return;

            // For example, type 14 with fields 13 and 15 gives "Type14-14.013-14.015-CondCode
            // Dependent". The Nand and Xor wrappers below use the same format, so they can share a
            // name with this test for the same field pair.
            string testName = string.Format("Type{0}-{0}.{1:000}-{0}.{2:000}-CondCode Dependent",
                rec.RecordType, ifFldNum, thenFldNum);

            rec.Results.Add(TestConditionalFieldPresent(testName, rec, ifFldNum, ifFldMnem, thenFldNum,
                thenFldMnem, iff, warning));
        }
        #endregion

        /// <summary>
        /// Reports one record-level result for two fields evaluated together in a ConditionGroup
        /// built with nand set. There is no iff or warning option, so the outcome is whatever
        /// ConditionalTests returns.
        /// </summary>
        public virtual void AddTestConditionalFieldPresentNand(TraditionalRecord rec, uint firstFldNum,
            string firstFldMnem, uint secondFldNum, string secondFldMnem)
        {
            if (rec == null)
                return;

            string testName = string.Format("Type{0}-{0}.{1:000}-{0}.{2:000}-CondCode Dependent",
                rec.RecordType, firstFldNum, secondFldNum);

            rec.Results.Add(TestConditionalFieldPresentNand(testName, rec, firstFldNum, firstFldMnem,
                secondFldNum, secondFldMnem));
        }

        /// <summary>
        /// Same shape as the Nand wrapper, except that the group is built with xor set and with
        /// false as its second constructor argument instead of true.
        /// </summary>
        public virtual void AddTestConditionalFieldPresentXor(TraditionalRecord rec, uint firstFldNum,
            string firstFldMnem, uint secondFldNum, string secondFldMnem)
        {
            if (rec == null)
                return;

            string testName = string.Format("Type{0}-{0}.{1:000}-{0}.{2:000}-CondCode Dependent",
                rec.RecordType, firstFldNum, secondFldNum);

            rec.Results.Add(TestConditionalFieldPresentXor(testName, rec, firstFldNum, firstFldMnem,
                secondFldNum, secondFldMnem));
        }

        /// <summary>
        /// Checks that the hash field's value equals a SHA-256 summary of the raw bytes of the data
        /// field described by dataDesc. The result goes on the hash field rather than on the
        /// record.
        /// </summary>
        public virtual void AddTestIsHashOfData(TraditionalRecord rec, ValueDescriptions dataDesc)
        {
            if (rec == null)
                return;

            // The description is built for this record's own type, so its field number, title and
            // test name refer to the field in this record.
            Info_XX_996_HAS_2011 hasD = new Info_XX_996_HAS_2011(rec.RecordType);
            IHasValueDescription has = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(hasD.FieldNumber);

            // Without the hash field there is no list to receive the result, so nothing is
            // reported.
            if (has == null)
                return;

            Sha2_256 sha256 = new Sha2_256();
            Library.Classes.Result res;
            string testName = hasD.TestNameFormat("Value-Dependent");

            string message = string.Format("{0} must represent the {1} hashed value of the data field {2}.",
                hasD.TestTitle(), sha256.Name, dataDesc.TestTitle());

            IHasValueDescription data = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(dataDesc.FieldNumber);
            // The presence condition on the data field is built whether or not the data exists. It
            // serves as the if-part below.
            CondFieldPresent cfp = new CondFieldPresent(rec, rec.RecordType, dataDesc.FieldNumber);
            // Only an existing data field is hashed. When the data field is missing, correctHash
            // stays empty and the outcome rests on the presence condition.
            if (data != null)
                sha256.ComputeByteArray(data.RawBytes);

            string correctHash = data == null ? string.Empty : sha256.PlainHashSummary;
            CondValueTest cvt = new CondValueTest(new Equals(correctHash), has, hasD);
            // If the data field is present, the hash field's value must equal the computed summary
            // string. The Equals test receives that string as its expected value.
            res = ConditionalTests.TestIfThen(testName, cfp, cvt);
            // The explanatory sentence naming both fields is placed before whatever message
            // ConditionalTests produced.
            res.Message = string.Format("{0} {1}", message, res.Message);

            has.Results.Add(res);
        }

        /// <summary>
        /// Checks that the scanning resolution fields sh and sv are at least minRes, converted into
        /// the unit selected by SLC in field 8. Each field receives its own result, and the
        /// optional tolerance lowers the threshold by a percentage.
        /// </summary>
        public virtual void AddTestScanResRange(TraditionalRecord rec,
            ValueDescriptions sh, ValueDescriptions sv, int minRes,
            uint? tolPercentAsNumber = null, string tolDesc = "", bool warningForNonFrictionRidge = false)
        {
            //Impose minimum value rule only if SlC equalts 1 or 2 (don't presume aspect ratio)
            string shName = ScanResRangeName(rec, sh);
            string svName = ScanResRangeName(rec, sv);

            // Field 8 supplies the SLC value that decides between pixels per inch, centimetre
            // conversion, or no test.
            IHasValueDescription slc = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(8);
            IHasValueDescription h = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(sh.FieldNumber);
            IHasValueDescription v = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(sv.FieldNumber);

            // Both resolution fields must exist. If either one is missing, neither receives any
            // result.
            if (h == null || v == null)
                return;

            // A missing SLC is handled like SLC 0: both fields get an Ok result saying the value
            // is an aspect-ratio component, and the minimum is not checked.
            if (slc == null || slc.GetValueString() == "0")
            {
                h.Results.Add(new Result(eLevel.L1, shName, eResult.Ok,
                    "The scanning resolution value cannot be tested because the specified value " +
                        "represents a component of the aspect ratio (as indicated by SLC = 0)"));

                v.Results.Add(new Result(eLevel.L1, svName, eResult.Ok,
                    "The scanning resolution value cannot be tested because the specified value " +
                        "represents a component of the aspect ratio (as indicated by SLC = 0)"));
                return;
            }

            // Only the exact string "1" selects inches. Any other value that reaches here uses the
            // 2.54 divisor and the "ppcm" label.
            var isPPI = slc.GetValueString() == "1";
            var c = isPPI ? 1d : 2.54;
            var class_str = isPPI ? "ppi" : "ppcm";

            // tolPerc scales the threshold down by the tolerance; a tolerance of 5 gives 0.95.
            // With no tolerance it stays 1, and that branch below ignores it anyway.
            var tolPerc = !tolPercentAsNumber.HasValue ? 1d :
                1d - (tolPercentAsNumber.Value / 100d);

            // Example: minRes 500 with SLC 2 gives 500 / 2.54 = 196.85..., which the comparisons
            // floor to 196. With SLC 1 it stays 500.
            var minVal = ((double)minRes) / c;

            double hVal;
            double vVal;
            bool passesH, passesV;
            string nonFr = warningForNonFrictionRidge ?
                "NOTE: This test applies only if this record contains friction ridge data. " : string.Empty;
            if (!tolPercentAsNumber.HasValue)
            {
                // A value that does not parse as a double fails at once, because the && skips the
                // assertion. Otherwise it passes when it is at least the floored minimum, so 196
                // passes for SLC 2 and minRes 500.
                passesH = h.GetValueDouble(out hVal)
                && AssertTest.GreaterThanEqual(eLevel.L1, shName, hVal, Math.Floor(minVal)).Results == eResult.Ok;

                passesV = v.GetValueDouble(out vVal)
                && AssertTest.GreaterThanEqual(eLevel.L1, svName, vVal, Math.Floor(minVal)).Results == eResult.Ok;
            }
            else
            {
                // Example: tolerance 5, SLC 2 and minRes 500 give 0.95 * 196.85 = 187.007...,
                // floored to 187 in both assertions.
                var minToleranceVal = tolPerc * minVal;
                passesH = h.GetValueDouble(out hVal)
                    && AssertTest.GreaterThanEqual(eLevel.L1, shName, hVal, Math.Floor(minToleranceVal)).Results == eResult.Ok;

                passesV = v.GetValueDouble(out vVal)
                    && AssertTest.GreaterThanEqual(eLevel.L1, svName, vVal, Math.Floor(minToleranceVal)).Results == eResult.Ok;
            }

            // With warningForNonFrictionRidge set, the status is Warning whether the value passed
            // or not. Without it, the status is Ok or Error according to the comparison.
            var warnOrErrH = warningForNonFrictionRidge ? eResult.Warning : passesH ? eResult.Ok : eResult.Error;
            // The message text is the same for pass and fail; only the status differs. The slots
            // put the NOTE prefix first, then the title, the value with the unit label, minRes and
            // tolDesc.
            h.Results.Add(new Result(eLevel.L1, shName, warnOrErrH,
                    string.Format("{5}{0} value {1}{3} is greater than or equal to the {2}ppi class scanning resolution. {4}",
                        sh.TestTitle(), h.GetValueString(), minRes, class_str, tolDesc, nonFr)));

            var warnOrErrV = warningForNonFrictionRidge ? eResult.Warning : passesV ? eResult.Ok : eResult.Error;
            v.Results.Add(new Result(eLevel.L1, svName, warnOrErrV,
                    string.Format("{5}{0} value {1}{3} is greater than or equal to the {2}ppi class scanning resolution. {4}",
                        sv.TestTitle(), v.GetValueString(), minRes, class_str, tolDesc, nonFr)));
        }

        public virtual void AddTestTaggedRecordHeaderEqLength(TaggedRecord rec,
            string testNameStr = "Field001EqualsRecordLength")
        {
            Result res = TestTaggedRecordHeaderEqLength(rec, testNameStr);
            // TestTaggedRecordHeaderEqLength returns null only for a null record, so that case
            // adds nothing. Every other outcome, including Cannot Test, is added to the record.
            if (res != null)
                rec.Results.Add(res);
        }

        public virtual void AddTestTransResLteScanRes(TraditionalRecord rec,
            bool warningForNonFrictionRidge = false)
        {
            if (rec == null)
                return;

            var recType = rec.RecordType;

            // Builds the four descriptions for this record type and passes the transmitting pair
            // (horizontal, vertical) first and the scanning pair second, matching the th, tv, sh,
            // sv order of the overload.
            AddTestTransResLteScanRes(rec,
                new Info_XX_009_THPS_2011(recType),
                new Info_XX_010_TVPS_2011(recType),
                new Info_XX_016_SHPS_2011(recType),
                new Info_XX_017_SVPS_2011(recType),
                warningForNonFrictionRidge);
        }

        public virtual void AddTestTransResMigration(TraditionalRecord rec,
            uint? tolPercentAsNumber = null, string tolDesc = "",
            bool warningForNonFrictionRidge = false)
        {
            if (rec == null)
                return;

            var recType = rec.RecordType;

            // Only the transmitting descriptions are needed. The tolerance, its description text
            // and the warning flag pass through unchanged.
            AddTestTransResMigration(rec,
                new Info_XX_009_THPS_2011(recType),
                new Info_XX_010_TVPS_2011(recType),
                tolPercentAsNumber, tolDesc, warningForNonFrictionRidge);
        }

        /// <summary>
        /// When field 21 is present, the value held by field 13 must lie in one of fld13Vals. The
        /// value is taken from the field itself if it carries a value description, otherwise from
        /// its first subfield, and the result goes on the record.
        /// </summary>
        public virtual void AddTest_Conditional_XX_021_013(TraditionalRecord rec,
            ValueDescriptions fgpDesc, List<ValueRange> fld13Vals)
        {
            TraditionalField fld13 = rec.GetFirstOccurrenceByNumber<TraditionalField>(13);
            TraditionalField fld21 = rec.GetFirstOccurrenceByNumber<TraditionalField>(21);

            // GetSubFieldAt returns null for a missing field 13, so a record without it does not
            // throw here; ifData is then null.
            IHasValueDescription ifData = fld13 is IHasValueDescription ?
                fld13 as IHasValueDescription : (ValueSubField)fld13.GetSubFieldAt(0);

            // Note - Only fail this if the conditional is satisfied
            if (fld21 == null)
                return;

            // The name comes from fgpDesc's own "CondCode Dependent" format, which the record's
            // TestNameFormat then wraps.
            string testName = rec.TestNameFormat(fgpDesc.TestNameFormat("CondCode Dependent"));

            // Presence of field 21 is the if-part and the range membership of field 13's value is
            // the then-part. The early return above means this point is reached only when field 21
            // exists.
            CondFieldPresent cfp = new CondFieldPresent(rec, rec.RecordType, 21u);
            CondValueTest cvt = new CondValueTest(new MemberOfMultipleRanges(fld13Vals), ifData, fgpDesc);
            rec.Results.Add(ConditionalTests.TestIfThen(testName, cfp, cvt));
        }

        #region Values of HPO and VPO
        /// <summary>
        /// Tests that the values of HPO and VPO are greater than minVal
        /// and do not exceed HLL and VLL respectively
        /// </summary>
        public virtual void AddTest_ValuesHpoVpo(TaggedRecord rec, List<uint> fldNums, string minVal)
        {
            // Thin public entry to ValuesHpoVpos. equalToPasses keeps its default of true.
            ValuesHpoVpos(rec, fldNums, minVal);
        }

        public virtual void AddTest_Values_XX_021(TraditionalRecord rec)
        {
            // Tests field 21 with the LHC, RHC, TVC and BVC items at indices 1, 2, 3 and 4. Both
            // equality flags keep their defaults: true for the bound against HLL or VLL, and false
            // for the bound between paired items.
            Test_Values_Dependent_On_Hll_Vll(rec, 21, 1, 2, 3, 4);
        }
        #endregion

        public virtual void AddTestsImageCondCodeDependent(TraditionalRecord rec,
            ValueDescriptions imgFldDesc, ValueDescriptions abcDesc)
        {
            // The default test name comes from the image field description with "CondCode
            // Dependent", so results are reported under the image field's name.
            AddTestsImageCondCodeDependent(rec, imgFldDesc, abcDesc,
                imgFldDesc.TestNameFormat("CondCode Dependent"));
        }

        /// <summary>
        /// Given a Record
        /// Generate a single Test for the mandatory fields
        ///     If any of them isn't present -> Fail
        ///     If all of them are present -> Pass
        /// </summary>
        public virtual void MandatoryFieldsPresent(TraditionalRecord record,
            List<uint> mandatoryFieldNumbers, string blockName = "")
        {
            if (record == null)
                return;

            // Example: type 14 with no blockName gives "Type14MandatoryCondCode", and blockName
            // "Main" gives "Type14-Main-MandatoryCondCode".
            var testName = string.Format("Type{0}{1}{2}", record.RecordType, blockName == string.Empty ?
                blockName : string.Format("-{0}-", blockName), "MandatoryCondCode");

            // The list collects the mandatory numbers for which no non-null field of the record's
            // own type has that number. The anonymous pair holds the same number twice, so
            // projecting back gives exactly the filtered numbers. A null input list gives an empty
            // list and therefore a pass.
            var presentMandatoryFieldNumbers = mandatoryFieldNumbers == null ?
                new List<uint>() :
                mandatoryFieldNumbers.Select(mandatory => new { mandatory, mandatory1 = mandatory })
                    .Where(b => !record.Fields.ToList().Any(fld =>
                        fld != null && fld.RecordType == record.RecordType && fld.FieldNumber == b.mandatory1))
                    .Select(b => b.mandatory).ToList();

            // An empty list means every mandatory number was matched, which yields a single L2 Ok
            // result for the whole set.
            if (presentMandatoryFieldNumbers.Count == 0)
                record.Results.Add(new Result(eLevel.L2, testName, eResult.Ok));
            else
            {
                // Fail
                string Fields_grammar = presentMandatoryFieldNumbers.Count > 1 ? "Fields " : "Field ";
                // Example: type 14 with unmatched numbers 1 and 2 builds "Fields 14.001,14.002,",
                // then drops the last comma and appends " Present".
                StringBuilder mfpfs = new StringBuilder(
                    string.Format("{0}", Fields_grammar));
                foreach (var fldNum in presentMandatoryFieldNumbers.ToList())
                {
                    mfpfs.Append(string.Format("{0}.{1:000},", record.RecordType, fldNum));
                }
                // This removes the comma after the last number. The list is non-empty in this
                // branch, so there is always a comma to remove.
                mfpfs.Remove(mfpfs.Length - 1, 1);
                mfpfs.Append(" Present");

                record.Results.Add(new Result(eLevel.L2, testName, eResult.Error,
                    mfpfs.ToString()));
            }
        }

        /// <summary>
        /// Same test and name as the single-holder AddTestCondFieldPresentThenValueConstraint, but
        /// the result is returned instead of added. A null record gives null.
        /// </summary>
        public virtual Result ReturnTestCondFieldPresentThenValueConsCondFieldPresentThenValueConstraint(
            TraditionalRecord rec, uint ifFldNum, string ifFldMnem, IHasValueDescription vc,
            ValueDescriptions vd, ValueTest vt, bool iff = false, bool warning = false)
        {
            if (rec == null)
                return null;

            string testName = string.Format("Type{0}-{0}.{1:000}-CondCode Dependent-{2}",
                rec.RecordType, ifFldNum, vd.Mnemonic);

            return TestCondFieldPresentThenValueConstraint(testName, rec, ifFldNum,
                ifFldMnem, vc, vd, vt, iff, warning);
        }

        /// <summary>
        /// Returns the value-then-presence result without attaching it, with negatePresent fixed to
        /// false. A null record gives null.
        /// </summary>
        public virtual Result ReturnTestCondValueConstraintThenFieldPresent(TraditionalRecord rec,
            IHasValueDescription vc, ValueDescriptions vd, ValueTest vt, uint thenFldNum, string thenFldMnem,
            bool iff = false, bool warning = false)
        {
            if (rec == null)
                return null;

            string testName = string.Format("Type{0}-{0}.{1:000}-CondCode Dependent-{2}", rec.RecordType,
                vd.FieldNumber, thenFldMnem);

            return TestCondValueConstraintThenFieldPresent(testName, rec, vc, vd, vt, thenFldNum,
                thenFldMnem, iff, warning, false);
        }

        #region Support Methods
        /// <summary>
        /// Type 13 records get a fixed name built around field 13.008 and the mnemonic. Every other
        /// type uses the description's own "Value-Dependent" name.
        /// </summary>
        public virtual string ScanResRangeName(TraditionalRecord rec, ValueDescriptions vd)
        {
            if (rec.RecordType == 13)
                return string.Format("Type13-13.008-Conditional-{0}", vd.Mnemonic);

            return vd.TestNameFormat("Value-Dependent");
        }

        /// <summary>
        /// This method assumes that HLL and VLL are greater than zero and cannot be blank
        /// </summary>
        public virtual void ValuesHpoVpos(TaggedRecord rec, List<uint> fldNums, string minVal,
            bool equalToPasses = true)
        {
            // Records that fail RecNotNullOrEmpty get no results.
            if (!RecordUtilities.RecNotNullOrEmpty(rec))
                return;

            // An empty list of field numbers produces no results.
            if (fldNums.Count == 0)
                return;

            foreach (uint fldNum in fldNums.ToList())
            {
                // Only the first occurrence of each field number is examined. A missing field is
                // skipped without any result, since its presence is checked elsewhere.
                TaggedField fld = (TaggedField)rec.GetFirstOccurrenceByNumber<TraditionalField>(fldNum);
                if (fld == null) // This field may be mandatory
                    continue;

                // HLL and VLL are fields 6 and 7. They are looked up again for each field number
                // and give the same holders on every pass.
                IHasValueDescription hll = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(6);
                IHasValueDescription vll = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(7);
                Info_XX_006_HLL_2011 hllD = new Info_XX_006_HLL_2011(rec.RecordType);
                Info_XX_007_VLL_2011 vllD = new Info_XX_007_VLL_2011(rec.RecordType);

                // The HPO and VPO descriptions are keyed by record type and the field under test,
                // so test names differ for each entry in fldNums.
                Info_XX_YYY_HPO_2011 hpo = new Info_XX_YYY_HPO_2011(rec.RecordType, fldNum);
                Info_XX_YYY_VPO_2011 vpo = new Info_XX_YYY_VPO_2011(rec.RecordType, fldNum);
                string testHpo = hpo.TestNameFormat("Value-Dependent");
                string testVpo = vpo.TestNameFormat("Value-Dependent");

                foreach (SubField sf in fld.SubFields)
                {
                    // Null subfields and subfields without items produce nothing.
                    if (sf == null || sf.InformationItems.Count == 0)
                        continue;

                    // Items are selected by mnemonic rather than by position, so every HPO or VPO
                    // item in a subfield is tested, however many there are.
                    IEnumerable<InformationItem> hpos = sf.InformationItems.Where(
                        ii => ii != null && ii.Mnemonic.Equals("HPO"));
                    IEnumerable<InformationItem> vpos = sf.InformationItems.Where(
                        ii => ii != null && ii.Mnemonic.Equals("VPO"));

                    // HPO items are tested only when field 6 exists, and empty items are skipped.
                    // Unlike Test_Values_Dependent_On_Hll_Vll, HLL is not required to parse as a
                    // number here.
                    if (hll != null)
                        foreach (var thisHpo in hpos.Where(
                            infoItem => !SubFieldUtilities.InformationItemIsNullOrEmpty(infoItem)))
                        {
                            var h = (TaggedInformationItem)thisHpo;

                            // Each item gets two conditions in one group: greater than minVal
                            // (GreaterThan built with true), and a comparison against HLL with
                            // direction -1 and equalToPasses. The group result goes on the item
                            // itself.
                            CondValueTest cvt = new CondValueTest(new GreaterThan(minVal, true), h, hpo);
                            CondVcValueCompare cvc = new CondVcValueCompare(h, hpo, hll, hllD, -1, equalToPasses);
                            var cg = new ConditionGroup(new List<IConditional> { cvt, cvc}, true);

                            h.Results.Add(ConditionalTests.TestConditional(testHpo, cg));
                        }
                    // VPO items receive the same pair of checks, against field 7 and the VLL
                    // description, and are skipped when field 7 is absent.
                    if (vll != null)
                        foreach (var thisVpo in vpos.Where(
                            infoItem => !SubFieldUtilities.InformationItemIsNullOrEmpty(infoItem)))
                        {
                            var v = (TaggedInformationItem)thisVpo;

                            CondValueTest cvt = new CondValueTest(new GreaterThan(minVal, true), v, vpo);
                            CondVcValueCompare cvc = new CondVcValueCompare(v, vpo, vll, vllD, -1, equalToPasses);
                            var cg = new ConditionGroup(new List<IConditional> { cvt, cvc }, true);

                            v.Results.Add(ConditionalTests.TestConditional(testVpo, cg));
                        }
                }
            }
        }

        /// <summary>
        /// If the scanning resolution field is present then the transmitting resolution
        /// must be less than or equal to it (horizontal and vertical)
        /// </summary>
        public void AddTestTransResLteScanRes(TraditionalRecord rec, ValueDescriptions th,
            ValueDescriptions tv, ValueDescriptions sh, ValueDescriptions sv,
            bool warningForNonFrictionRidge = false)
        {
            // Names are built only for the transmitting fields, because the results below are
            // attached only to them.
            string thName = th.TestNameFormat("Value-Dependent");
            string tvName = tv.TestNameFormat("Value-Dependent");

            IHasValueDescription thVal = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(th.FieldNumber);
            IHasValueDescription tvVal = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(tv.FieldNumber);
            IHasValueDescription shVal = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(sh.FieldNumber);
            IHasValueDescription svVal = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(sv.FieldNumber);

            Result res;
            // Horizontal check: if the scanning field sh is present, the transmitting value is
            // compared against it with direction -1 and true for equality. A missing transmitting
            // field gets no result.
            if (thVal != null)
            {
                CondFieldPresent shPresent = new CondFieldPresent(rec, rec.RecordType, sh.FieldNumber);
                CondVcValueCompare cvc = new CondVcValueCompare(thVal, th, shVal, sh, -1, true);
                res = ConditionalTests.TestIfThen(thName, shPresent, cvc);
                // The flag downgrades any non-Ok outcome to Warning. The NOTE prefix is added to
                // every outcome, a pass included.
                if (warningForNonFrictionRidge)
                {
                    if (res.Results != eResult.Ok)
                        res.Results = eResult.Warning;
                    res.Message = string.Format("{0}{1}",
                        "NOTE: This test applies only if this record contains friction ridge data. ", res.Message);
                }
                thVal.Results.Add(res);
            }

            // The vertical pair is handled the same way but independently, so one field can be
            // reported without the other.
            if (tvVal != null)
            {
                CondFieldPresent svPresent = new CondFieldPresent(rec, rec.RecordType, sv.FieldNumber);
                CondVcValueCompare cvc = new CondVcValueCompare(tvVal, tv, svVal, sv, -1, true);
                res = ConditionalTests.TestIfThen(tvName, svPresent, cvc);
                if (warningForNonFrictionRidge)
                {
                    if (res.Results != eResult.Ok)
                        res.Results = eResult.Warning;
                    res.Message = string.Format("{0}{1}",
                        "NOTE: This test applies only if this record contains friction ridge data. ", res.Message);
                }
                tvVal.Results.Add(res);
            }
        }

        /// <summary>
        /// Tests that the transmitting resolution values are members of the resolution
        /// migration path that begins at 500 ppi and increases by 100%
        /// </summary>
        protected virtual void AddTestTransResMigration(TraditionalRecord rec, ValueDescriptions th,
            ValueDescriptions tv, uint? tolPercentAsNumber = null, string tolDesc = "",
            bool warningForNonFrictionRidge = false)
        {
            // The "MigrationPath" suffix keeps these names apart from the "Value-Dependent" names
            // the scanning resolution test builds from its own descriptions.
            string thName = th.TestNameFormat("Value-Dependent-MigrationPath");
            string tvName = tv.TestNameFormat("Value-Dependent-MigrationPath");

            IHasValueDescription slc = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(8);
            IHasValueDescription h = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(th.FieldNumber);
            IHasValueDescription v = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(tv.FieldNumber);

            // Both transmitting fields must exist; otherwise nothing is reported for either.
            if (h == null || v == null)
                return;

            // A missing SLC or SLC 0 gives each field an Ok result saying the path cannot be
            // tested, and then the method returns.
            if (slc == null || slc.GetValueString() == "0")
            {
                h.Results.Add(new Result(eLevel.L1, thName, eResult.Ok,
                    "The transmitting resolution migration path cannot be tested because the specified value " +
                        "represents a component of the aspect ratio (as indicated by SLC = 0)"));

                v.Results.Add(new Result(eLevel.L1, tvName, eResult.Ok,
                    "The transmitting resolution migration path cannot be tested because the specified value " +
                        "represents a component of the aspect ratio (as indicated by SLC = 0)"));
                return;
            }

            string nonFr = warningForNonFrictionRidge ?
                "NOTE: This test applies only if this record contains friction ridge data. " : string.Empty;

            bool hPassed = false;
            bool vPassed = false;

            // Only "1" means inches. Any other non-zero SLC divides each candidate by 2.54.
            bool isPPI = slc.GetValueString() == "1";

            var c = isPPI ? 1d : 2.54;
            var class_str = isPPI ? "ppi" : "ppcm";

            // With a tolerance, each candidate becomes a band. For example, 10 gives a low factor
            // of 0.9 and a high factor of 1.1.
            var tolPerc = !tolPercentAsNumber.HasValue ? 1d :
                1d - (tolPercentAsNumber.Value / 100d);

            var tolPercHigh = !tolPercentAsNumber.HasValue ? 1d :
                1d + (tolPercentAsNumber.Value / 100d);

            // The candidates are 500, 1000, 2000, 4000, 8000, 16000, 32000 and 64000, eight values
            // in all. Doubling to 128000 ends the loop.
            for (int i = 500; i < 100000; i *= 2)
            {
                double minVal = ((double)i) / c;
                bool hMatches, vMatches;
                if (!tolPercentAsNumber.HasValue)
                {
                    // Without a tolerance, a value matches when it equals the floor or the ceiling
                    // of the converted candidate. For SLC 2 and candidate 1000, 393.70... allows
                    // 393 or 394; for SLC 1 both bounds are exactly 1000.
                    hMatches = h.GetValueDouble(out double hvalue)
                        && (AssertTest.Equal(eLevel.L1, thName, hvalue
                            , Math.Floor(minVal)).Results == eResult.Ok
                        || AssertTest.Equal(eLevel.L1, thName, hvalue
                            , Math.Ceiling(minVal)).Results == eResult.Ok);

                    vMatches = v.GetValueDouble(out double vvalue)
                        && (AssertTest.Equal(eLevel.L1, tvName, vvalue
                            , Math.Floor(minVal)).Results == eResult.Ok
                        || AssertTest.Equal(eLevel.L1, tvName, vvalue
                            , Math.Ceiling(minVal)).Results == eResult.Ok);
                }
                else
                {

                    // Example: SLC 2, candidate 1000 and tolerance 10 give 0.9 * 393.70 = 354.33,
                    // floored to 354, and 1.1 * 393.70 = 433.07, ceiled to 434, so the inclusive
                    // range is 354 to 434.
                    double minValTol = tolPerc * minVal;
                    double minValHighTol = tolPercHigh * minVal;
                    hMatches = h.GetValueDouble(out double hvalue)
                        && AssertTest.InclusiveRange(eLevel.L1, thName, hvalue
                            , Math.Floor(minValTol), Math.Ceiling(minValHighTol)).Results == eResult.Ok;

                    vMatches = v.GetValueDouble(out double vvalue)
                        && AssertTest.InclusiveRange(eLevel.L1, tvName, vvalue
                            , Math.Floor(minValTol), Math.Ceiling(minValHighTol)).Results == eResult.Ok;
                }

                // Every matching candidate adds its own result, so a value can be reported more
                // than once. At 50% the 500 band is 250 to 750 and the 1000 band is 500 to 1500,
                // so 600 matches both.
                if (hMatches)
                {
                    // With the flag set, a match is recorded as Warning rather than Ok.
                    var warnOrErrH = warningForNonFrictionRidge ? eResult.Warning : eResult.Ok;
                    h.Results.Add(new Result(eLevel.L1, thName, warnOrErrH,
                            string.Format("{5}{0} value {1}{3} is in the {2}ppi class resolution migration path (increasing by 100%). {4}",
                                th.TestTitle(), h.GetValueString(), i, class_str, tolDesc, nonFr)));

                    hPassed = true;
                }

                if (vMatches)
                {
                    var warnOrErrV = warningForNonFrictionRidge ? eResult.Warning : eResult.Ok;
                    v.Results.Add(new Result(eLevel.L1, tvName, warnOrErrV,
                            string.Format("{5}{0} value {1}{3} is in the {2}ppi class resolution migration path (increasing by 100%). {4}",
                                tv.TestTitle(), v.GetValueString(), i, class_str, tolDesc, nonFr)));
                    vPassed = true;
                }
            }

            // Slot order is {4} NOTE, {0} title, {1} value, {3} unit label and {2} tolDesc. The
            // stated start is 500ppi, or 500 / 2.54 ≈ 196.85ppcm.
            var errorConditionMessage = "{4}{0} value {1}{3} is not a member of the resolution migration " +
                    "path that begins at " + (isPPI ? "500ppi" : "196.85ppcm") + " and increases by 100%. {2}";

            // This does not pass for either (need to assert entire path is invalid
            if (!hPassed)
            {
                // A failure is recorded once per field, only when no candidate in the whole path
                // matched. It is Warning under the flag and Error otherwise.
                var warnOrErrH = warningForNonFrictionRidge ? eResult.Warning : eResult.Error;
                h.Results.Add(new Result(eLevel.L1, thName, warnOrErrH,
                        string.Format(errorConditionMessage, th.TestTitle(), h.GetValueString(), tolDesc, class_str, nonFr)));
            }

            // This does not pass for either (need to assert entire path is invalid
            if (!vPassed)
            {
                var warnOrErrV = warningForNonFrictionRidge ? eResult.Warning : eResult.Error;
                v.Results.Add(new Result(eLevel.L1, tvName, warnOrErrV,
                        string.Format(errorConditionMessage, tv.TestTitle(), v.GetValueString(), tolDesc, class_str, nonFr)));
            }
        }

        protected virtual void AddTestsImageCondCodeDependent(TraditionalRecord rec, ValueDescriptions imgFldDesc,
            ValueDescriptions abcDesc, string testName)
        {
            // The code field is found by abcDesc's field number, and only its first occurrence is
            // used.
            TraditionalField fld10 = rec.GetFirstOccurrenceByNumber<TraditionalField>(abcDesc.FieldNumber);
            // Item index 1 of the amputated or bandaged code field is tested for "UP". The image field is
            // required only when that value matches.
            List<TaggedInformationItem> jcs = fld10.GetInformationItemsAt<TaggedInformationItem>(1);

            CondValueTest cvt = new CondValueTest(new Equals("UP", true), jcs, abcDesc,
                false, true);
            // The image field is looked up under the description's own record type and field
            // number, not the record's type.
            CondFieldPresent cfp = new CondFieldPresent(rec, imgFldDesc.RecordType,
                imgFldDesc.FieldNumber);
            // The value test is the if-part and the image field's presence is the then-part, so a
            // record without the "UP" value places no requirement on the image field.
            rec.Results.Add(ConditionalTests.TestIfThen(testName, cvt, cfp));
        }

        /// <summary>
        /// Pattern shared by the Test* helpers: build the two conditions, choose TestIfAndOnlyIf
        /// when iff is set or TestIfThen otherwise, then optionally downgrade. They return the
        /// result and leave attaching it to the callers.
        /// </summary>
        protected Result TestCondFieldPresentThenValueConstraint(string testName, TraditionalRecord rec,
            uint ifFldNum, string ifFldMnem, IHasValueDescription vc, ValueDescriptions vd, ValueTest vt,
            bool iff = false, bool warning = false)
        {
            CondFieldPresent cfp = new CondFieldPresent(rec, rec.RecordType, ifFldNum);
            CondValueTest cvt = new CondValueTest(vt, vc, vd);
            Result res = iff ? ConditionalTests.TestIfAndOnlyIf(testName, cfp, cvt) :
                ConditionalTests.TestIfThen(testName, cfp, cvt);

            // With warning set, Error and any other non-Ok status become Warning, while Ok is
            // kept.
            if (warning && res.Results != eResult.Ok)
                res.Results = eResult.Warning;

            return res;
        }

        protected Result TestCondFieldPresentThenValueConstraint(string testName, TraditionalRecord rec,
            uint ifFldNum, string ifFldMnem, List<IHasValueDescription> vc, ValueDescriptions vd, ValueTest vt,
            bool iff = false, bool warning = false, bool passIfAnyValid = true)
        {
            CondFieldPresent cfp = new CondFieldPresent(rec, rec.RecordType, ifFldNum);
            // passIfAnyValid is the only extra argument compared with the single-holder helper
            // above.
            CondValueTest cvt = new CondValueTest(vt, vc, vd, passIfAnyValid);
            Result res = iff ? ConditionalTests.TestIfAndOnlyIf(testName, cfp, cvt) :
                ConditionalTests.TestIfThen(testName, cfp, cvt);

            if (warning && res.Results != eResult.Ok)
                res.Results = eResult.Warning;

            return res;
        }

        protected Result TestCondValueConstraintThenFieldPresent(string testName, TraditionalRecord rec,
            List<IHasValueDescription> vc, ValueDescriptions vd, ValueTest vt, uint thenFldNum,
            string thenFldMnem, bool iff = false, bool warning = false, bool passIfAnyValid = true)
        {
            // Presence of thenFldNum is built first but evaluated as the then-part, after the
            // value test on the list.
            CondFieldPresent thenfd = new CondFieldPresent(rec, rec.RecordType, thenFldNum);
            CondValueTest cvt = new CondValueTest(vt, vc, vd, passIfAnyValid);
            Result res = iff ? ConditionalTests.TestIfAndOnlyIf(testName, cvt, thenfd) :
                ConditionalTests.TestIfThen(testName, cvt, thenfd);

            if (warning && res.Results != eResult.Ok)
                res.Results = eResult.Warning;

            return res;
        }

        protected Result TestCondValueConstraintThenFieldPresent(string testName, TraditionalRecord rec,
            IHasValueDescription vc, ValueDescriptions vd, ValueTest vt, uint thenFldNum,
            string thenFldMnem, bool iff = false, bool warning = false, bool negatePresent = false)
        {
            // negatePresent is forwarded to CondFieldPresent, so the then-part can require absence
            // instead of presence, as that constructor's argument dictates.
            CondFieldPresent thenfd = new CondFieldPresent(rec, rec.RecordType, thenFldNum, negatePresent);
            CondValueTest cvt = new CondValueTest(vt, vc, vd);
            Result res = iff ? ConditionalTests.TestIfAndOnlyIf(testName, cvt, thenfd) :
                ConditionalTests.TestIfThen(testName, cvt, thenfd);

            if (warning && res.Results != eResult.Ok)
                res.Results = eResult.Warning;

            return res;
        }

        protected Result TestCondValueConstraintsCompare(string testName, TraditionalRecord rec,
            IHasValueDescription ifVc, ValueDescriptions ifVd, ValueTest ifVt, IHasValueDescription thenVc,
            ValueDescriptions thenVd, ValueTest thenVt, bool iff = false, bool warning = false)
        {
            // Both sides are independent value tests on possibly different holders, so one record
            // value can constrain another.
            CondValueTest ifcvt = new CondValueTest(ifVt, ifVc, ifVd);
            CondValueTest thencvt = new CondValueTest(thenVt, thenVc, thenVd);
            Result res = iff ? ConditionalTests.TestIfAndOnlyIf(testName, ifcvt, thencvt) :
                ConditionalTests.TestIfThen(testName, ifcvt, thencvt);

            if (warning && res.Results != eResult.Ok)
                res.Results = eResult.Warning;

            return res;
        }

        protected Result TestConditionalFieldPresent(string testName, TraditionalRecord rec, uint ifFld,
            string ifFldMnem, uint thenFldNum, string thenFldMnem, bool iff = false, bool warning = false)
        {
            // Both conditions are field-presence tests within the same record type.
            CondFieldPresent fld = new CondFieldPresent(rec, rec.RecordType, ifFld);
            CondFieldPresent thenfd = new CondFieldPresent(rec, rec.RecordType, thenFldNum);
            Result res = iff ? ConditionalTests.TestIfAndOnlyIf(testName, fld, thenfd) :
                ConditionalTests.TestIfThen(testName, fld, thenfd);

            if (warning && res.Results != eResult.Ok)
                res.Results = eResult.Warning;

            return res;
        }

        protected Result TestConditionalFieldPresentNand(string testName, TraditionalRecord rec,
            uint firstFldNum, string firstFldMnem, uint otherFldNum,
            string otherFldMnem)
        {
            CondFieldPresent firstFld = new CondFieldPresent(rec, rec.RecordType, firstFldNum);
            CondFieldPresent otherFld = new CondFieldPresent(rec, rec.RecordType, otherFldNum);
            // The two presence conditions sit in one group built with true and nand set, and
            // ConditionalTests evaluates that group as a single conditional.
            ConditionGroup cg = new ConditionGroup(
                new List<IConditional>() { firstFld, otherFld }, true, nand: true);

            return ConditionalTests.TestConditional(testName, cg);
        }

        protected Result TestConditionalFieldPresentXor(string testName, TraditionalRecord rec,
            uint firstFldNum, string firstFldMnem, uint otherFldNum, string otherFldMnem)
        {
            CondFieldPresent firstFld = new CondFieldPresent(rec, rec.RecordType, firstFldNum);
            CondFieldPresent otherFld = new CondFieldPresent(rec, rec.RecordType, otherFldNum);
            // The group is built with false and xor set. The result is returned without a warning
            // downgrade.
            ConditionGroup cg = new ConditionGroup(
                new List<IConditional>() { firstFld, otherFld }, false, xor: true);

            return ConditionalTests.TestConditional(testName, cg);
        }

        protected Result TestTaggedRecordHeaderEqLength(TaggedRecord rec,
            string testNameStr = "Field001EqualsRecordLength")
        {
            // Null is returned here rather than a result, and the Add wrapper relies on that to
            // skip adding anything.
            if (rec == null)
                return null;

            // Example: type 14 with the default gives "Type14-Field001EqualsRecordLength".
            string testName = string.Format("Type{0}-{1}", rec.RecordType, testNameStr);

            IHasValueDescription statedLen = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(1);
            // A record lacking field 1 gives empty data here (GetData is null-safe), so it
            // reports Cannot Test below.
            byte[] statedLenBytes = statedLen.GetData();

            // Empty length data gives an informational Message result rather than an Error.
            if (ByteUtilities.IsNullOrEmpty(statedLenBytes))
            {
                string message = string.Format("Cannot Test (Empty LEN Data)");

                return new Result(eLevel.L1, testName, eResult.Message, message);
            }

            uint expected;
            // Data that does not parse as an unsigned integer is reported as Error, quoting the
            // value string.
            if (!statedLen.GetValueUint(out expected))
            {
                return new Result(eLevel.L1, testName, eResult.Error, string.Format(
                    "Value Present ({0}) Is Not A Positive Integer.", statedLen.GetValueString()));
            }

            // rec.Length is the counted length that the stated value must equal.
            uint actual = rec.Length;
            return RecordHeaderEqLength(expected, actual, eLevel.L1, testName);
        }
        #endregion

        /// <summary>
        /// True when at least one listed number occurs one or more times, counted by
        /// FieldOccurrence for the record's own type. An empty list gives false.
        /// </summary>
        public bool AnyFieldPresent(TraditionalRecord record, List<uint> fieldNumbers)
        {
            return fieldNumbers.ToList().Any(fNum => FieldOccurrenceGreaterThan(record,
                fNum, 0).Results == eResult.Ok);
        }

        public Result BinaryRecordHeaderEqLength(TraditionalRecord rec)
        {
            string assetName;
            // A null record is reported as Message under the fixed name "xx.001-Record Header",
            // not skipped.
            if (rec == null)
            {
                assetName = string.Format("Cannot Test (Missing Record)");

                return new Result(eLevel.L1, "xx.001-Record Header", eResult.Message, assetName);
            }

            // The binary length is read from field 1's raw bytes instead of from a parsed string
            // value.
            BinaryField len = rec.GetFirstOccurrenceByNumber<BinaryField>(1);
            // As in the tagged case, a missing binary field 1 gives no data here.
            byte[] lenByteArray = len.GetData();

            if (ByteUtilities.IsNullOrEmpty(lenByteArray))
            {
                assetName = string.Format("Cannot Test (Empty LEN Data)");

                return new Result(eLevel.L1, "xx.001-Record Header", eResult.Message, assetName);
            }

            // Bytes that UnsignedValue cannot convert give an Error, with the bytes shown as hex.
            if (!ByteUtilities.UnsignedValue(lenByteArray, out uint expected))
            {
                return new Result(eLevel.L1, "xx.001-Record Header", eResult.Error, string.Format(
                    "Value Present ({0}) Is Not A Positive Integer.", Hex.NiceHexString(lenByteArray)));
            }

            uint actual = rec.Length;
            // The comparison shares RecordHeaderEqLength with the tagged check, so a mismatch is
            // reported as Message here as well.
            return RecordHeaderEqLength(expected, actual, eLevel.L1, "xx.001-Record Header");
        }

        /// <summary>
        /// Checks the compression code field against the resolutions in fields 9 and 10. The 500
        /// class needs NONE or WSQ20, the 1000-or-higher class needs NONE, JP2 or JP2L, and other
        /// cases fall back to membership in TableCompressionCodes.
        /// </summary>
        public void CgaValueDependent_FrictionRidgeNoType13(TaggedRecord rec, ValueDescriptions cgaDesc,
            uint? tolPercentAsNumber = null, bool warningForNonFrictionRidge = false)
        {
            string cgaName = cgaDesc.TestNameFormat("Value-Dependent");

            IHasValueDescription slc = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(8);
            IHasValueDescription cga = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(cgaDesc.FieldNumber);
            IHasValueDescription hpps = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(9);
            IHasValueDescription vpps = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(10);
            Info_XX_011_CGA_2011 cgaD = new Info_XX_011_CGA_2011(rec.RecordType);

            // If SLC, the compression field, or either of fields 9 and 10 is missing, nothing is
            // reported.
            if (slc == null || cga == null || hpps == null || vpps == null)
                return;

            string cga_str = cga.GetValueString();
            // An empty value is shown as "(Empty)". The list lookups below use this display
            // string, so "(Empty)" matches none of them.
            cga_str = cga_str == string.Empty ? "(Empty)" : cga_str;
            // Field 9 is parsed into wpps and field 10 into hpps_uint. If either parse fails,
            // tstInvalidCga is set.
            var haveWpps = hpps.GetValueUint(out uint wpps);
            var haveHpps = vpps.GetValueUint(out uint hpps_uint);
            // An SLC that does not parse counts as 0, which lands in the default branch of the
            // switch.
            if (!slc.GetValueUint(out uint uintSlc))
                uintSlc = 0;

            // When either resolution failed to parse, the switch is skipped and both class flags
            // stay false.
            var tstInvalidCga = !haveWpps || !haveHpps;
            var useBaseLine = false;
            var asdf = false;
            var c500 = 500d;
            var c1000 = 1000d;
            // The tolerance factors widen the 500 band both ways and lower the 1000 threshold.
            // With no tolerance both factors are 1.
            var tolPercLow = !tolPercentAsNumber.HasValue ? 1d :
                1d - (tolPercentAsNumber.Value / 100d);
            var tolPercHigh = !tolPercentAsNumber.HasValue ? 1d :
                1d + (tolPercentAsNumber.Value / 100d);
            if (!tstInvalidCga)
            {
                switch (uintSlc)
                {
                    // SLC 1: pixels per inch
                    case 1:
                        // SLC 1 without tolerance: the 500 class needs both values exactly 500,
                        // and the 1000 class needs both at least 1000. With tolerance 5, the 500
                        // band is 475 to 525 and the 1000 floor is 950.
                        var minCG500 = Math.Floor(c500 * tolPercLow);
                        var maxCG500 = Math.Ceiling(c500 * tolPercHigh);
                        var minCG1000 = Math.Floor(c1000 * tolPercLow);
                        useBaseLine = AssertTest.InclusiveRange(eLevel.L1, cgaName,
                                wpps, minCG500, maxCG500) .Results == eResult.Ok
                            && AssertTest.InclusiveRange(eLevel.L1, cgaName,
                                hpps_uint, minCG500, maxCG500).Results == eResult.Ok;

                        // asdf is set only when both values reach the 1000 threshold. A pair such
                        // as 500 and 1000 satisfies neither flag.
                        asdf = AssertTest.GreaterThanEqual(eLevel.L1, cgaName,
                                wpps, minCG1000) .Results == eResult.Ok
                            && AssertTest.GreaterThanEqual(eLevel.L1, cgaName,
                                hpps_uint, minCG1000).Results == eResult.Ok;
                        break;
                    // SLC 2: pixels per centimeter
                    case 2:
                        // In centimetres, 500 / 2.54 = 196.85 gives a 500 band of 196 to 197
                        // without tolerance. 1000 / 2.54 = 393.70 gives a floor of 393.
                        c500 /= 2.54;
                        c1000 /= 2.54;
                        var minCgPpcm500 = Math.Floor(c500 * tolPercLow);
                        var maxCgPpcm500 = Math.Ceiling(c500 * tolPercHigh);
                        var minCgPpcm1000 = Math.Floor(c1000 * tolPercLow);
                        useBaseLine = AssertTest.InclusiveRange(eLevel.L1, cgaName,
                                wpps, minCgPpcm500, maxCgPpcm500) .Results == eResult.Ok
                            && AssertTest.InclusiveRange(eLevel.L1, cgaName,
                                hpps_uint, minCgPpcm500, maxCgPpcm500).Results == eResult.Ok;
                        
                        asdf = AssertTest.GreaterThanEqual(eLevel.L1, cgaName,
                                wpps, minCgPpcm1000) .Results == eResult.Ok
                            && AssertTest.GreaterThanEqual(eLevel.L1, cgaName,
                                hpps_uint, minCgPpcm1000).Results == eResult.Ok;
                        break;
                    default:
                        // Any other SLC, including 0 and unparsable values, only checks membership
                        // in TableCompressionCodes and then returns, skipping the resolution
                        // rules.
                        eResult warnOrFail = new CondValueTest(new MemberOfTable<string>(
                                AnsiPelsalioTables2011.TableCompressionCodes, true, true), cga, cgaD).Status == true ?
                            eResult.Ok : eResult.Error;
                        // The flag turns a failed membership into Warning. The NOTE prefix appears
                        // in this message whether or not the flag is set.
                        warnOrFail = warningForNonFrictionRidge && warnOrFail != eResult.Ok ?
                                eResult.Warning : warnOrFail;
                        string msg = string.Format("{1}{0} Member Of Table 15 - Further Testing " +
                                "Dependent On PPI Class, Which Cannot Be Determined For SLC NEQ 1 OR 2",
                                cga_str, "NOTE: This test applies only if this record contains friction ridge data. ");
                        cga.Results.Add(new Result(eLevel.L1, cgaName, warnOrFail, msg));
                        return;
                }
            }

            // JPEGB and JPEGL are answered with a Warning before any other rule in both the
            // unresolved branch and the 500 branch.
            List<string> jpgs = new List<string> { "JPEGB", "JPEGL" };
            // && binds tighter than ||, so this reads: unparsed resolutions, or values in neither
            // class. Because the 500 branch is tested first, if both flags ever hold at once, the
            // 500 rule applies.
            if (tstInvalidCga || !useBaseLine && !asdf)
            {
                if (jpgs.Contains(cga_str))
                { cga.Results.Add(new Result(eLevel.L1, cgaName, eResult.Warning,
                        string.Format("{0}Legacy Value Found", "NOTE: This test applies only if this record contains friction ridge data. "))); }
                else
                {
                    // Conforms To Transmitting Resolution Only
                    string msg = string.Format("{1}Value {0} Member Of TableCompressionCodes " +
                        "(no valid transmitting resolution specified)", cga_str, "NOTE: This test applies only if this record contains friction ridge data. ");

                    // Outside the two classes, membership in TableCompressionCodes passes.
                    // Otherwise the result is Warning under the flag, else Error.
                    eResult warnOrFail = new CondValueTest(new MemberOfTable<string>(
                            AnsiPelsalioTables2011.TableCompressionCodes, true, true), cga, cgaD).Status == true ?
                        eResult.Ok :
                            warningForNonFrictionRidge ?
                            eResult.Warning : eResult.Error;

                    cga.Results.Add(new Result(eLevel.L1, cgaName, warnOrFail, msg));
                }
            }
            // Conforms To Transmitting Resolution - 500
            else if (useBaseLine)
            {
                string msg = string.Format("{1}Value {0} equals NONE or WSQ20 (required for 500 ppi " +
                    "class transmitting resolution).", cga_str,
                    "NOTE: This test applies only if this record contains friction ridge data. ");

                // A legacy JPEG value in the 500 class is reported as Warning and ends the test
                // before the permitted-value check.
                if (jpgs.Contains(cga_str))
                {
                    cga.Results.Add(new Result(eLevel.L1, cgaName, eResult.Warning,
                        string.Format("{0} Legacy Value Found.", msg)));
                    return;
                }

                // Only NONE and WSQ20 pass for the 500 class. Any other value is Warning under the
                // flag, else Error.
                var permittedValues = new List<string> { "NONE", "WSQ20" };
                eResult passOrFail = permittedValues.Contains(cga_str) ?
                    eResult.Ok :
                        warningForNonFrictionRidge ?
                        eResult.Warning : eResult.Error;

                cga.Results.Add(new Result(eLevel.L1, cgaName, passOrFail, msg));
            }
            // Conforms To Transmitting Resolution - 1000
            else if (asdf)
            {
                string msg = string.Format("{1}Value {0} Member Of NONE, JP2, JP2L (required " +
                    "for 1000 ppi class transmitting resolution or higher)", cga_str,
                    "NOTE: This test applies only if this record contains friction ridge data. ");

                // For the 1000 class, NONE, JP2 and JP2L pass. JPEGB and JPEGL get no special
                // handling here and fail like any other value.
                List<string> permittedValues = new List<string> { "NONE", "JP2", "JP2L" };
                eResult passOrFail = permittedValues.Contains(cga_str) ?
                    eResult.Ok :
                        warningForNonFrictionRidge ?
                        eResult.Warning : eResult.Error;

                cga.Results.Add(new Result(eLevel.L1, cgaName, passOrFail, msg));
            }
        }

        public Result CommonFieldNotPresent(List<TaggedField> Fields, uint fldNum
            , string testName)
        {
            // Any field with this number makes the result Error, whatever its record type. An
            // empty list gives Ok.
            if (Fields.ToList().Any(fld => fld.FieldNumber == fldNum))
                return new Result(eLevel.L1, testName, eResult.Error,
                    string.Format("Field {0} cannot appear in this Record Type.", fldNum));
            
            return new Result(eLevel.L1, testName, eResult.Ok);
        }

        public Result CommonFieldNotPresent(List<BinaryField> fields, uint fldNum
            , string testName)
        {
            // Binary-field counterpart with the same rule and messages.
            if (fields.ToList().Any(fld => fld.FieldNumber == fldNum))
                return new Result(eLevel.L1, testName, eResult.Error,
                    string.Format("Field {0} cannot appear in this Record Type.", fldNum));

            return new Result(eLevel.L1, testName, eResult.Ok);
        }

        public Result FieldOccurrenceEquals(TraditionalRecord record, uint fieldNumber, uint value)
        {
            // The occurrence helpers all route through FieldOccurrence. uint.MaxValue fills the
            // max bound that equality and greater-than comparisons do not read.
            return FieldOccurrence(record, fieldNumber, value, uint.MaxValue,
                eOccurrenceType.Equal);
        }

        public Result FieldOccurrenceGreaterThan(TraditionalRecord record, uint fieldNumber, uint value)
        {
            return FieldOccurrence(record, fieldNumber, value, uint.MaxValue,
                eOccurrenceType.GreaterThan);
        }

        public Result FieldOccurrenceGreaterThanEqual(TraditionalRecord record, uint fieldNumber, uint value)
        {
            return FieldOccurrence(record, fieldNumber, value, uint.MaxValue,
                eOccurrenceType.GreaterThanEqual);
        }

        public Result FieldOccurrenceInclusiveRange(TraditionalRecord record, uint fieldNumber, uint min,
            uint max)
        {
            return FieldOccurrence(record, fieldNumber, min, max,
                eOccurrenceType.Range);
        }

        public Result FieldOccurrenceLessThan(TraditionalRecord record, uint fieldNumber, uint value)
        {
            // For the less-than forms, the limit goes in as max and min is 0, because
            // FieldOccurrence reads max for these comparisons.
            return FieldOccurrence(record, fieldNumber, 0, value,
                eOccurrenceType.LessThan);
        }

        public Result FieldOccurrenceLessThanEqual(TraditionalRecord record, uint fieldNumber, uint value)
        {
            return FieldOccurrence(record, fieldNumber, 0, value,
                eOccurrenceType.LessThanEqual);
        }

        /// <summary>
        /// Checks three lists in one record-level result: numbers that must not occur, numbers that
        /// must occur exactly once, and numbers that may occur at most once.
        /// </summary>
        public void FieldOccurrences(TraditionalRecord rec, List<uint> zeroList, List<uint> oneList,
            List<uint> oneOrFewerList, string blockName = "")
        {
            if (rec == null)
                return;

            // Example: type 14 with no blockName gives "Type14FieldOccurrences".
            string testName = string.Format("Type{0}{1}{2}", rec.RecordType,
                    blockName == string.Empty ? blockName :
                    string.Format("-{0}-", blockName),
                    "FieldOccurrences");
            eResult res;
            // passes starts true and any failing number clears it. A null list contributes no
            // failures.
            bool passes = true;

            List<uint> zFld_Fails = new List<uint>();
            uint currentFldNum;
            if (zeroList != null)
                foreach (uint fld in zeroList.ToList<uint>())
                {
                    currentFldNum = fld;

                    // A number in the zero list fails when it occurs at least once.
                    res = FieldOccurrenceEquals(rec, currentFldNum, 0).Results;
                    if (res != eResult.Ok)
                    {
                        zFld_Fails.Add(currentFldNum);
                        passes = false;
                    }
                }

            List<uint> OFld_Fails = new List<uint>();
            if (oneList != null)
                foreach (uint fld in oneList.ToList<uint>())
                {
                    currentFldNum = fld;

                    // A number in the one list fails when its count is 0 or greater than 1.
                    res = FieldOccurrenceEquals(rec, currentFldNum, 1).Results;
                    if (res != eResult.Ok)
                    {
                        OFld_Fails.Add(currentFldNum);
                        passes = false;
                    }
                }

            List<uint> LTEQ1Fld_Fails = new List<uint>();
            if (oneOrFewerList != null)
                foreach (uint fld in oneOrFewerList.ToList<uint>())
                {
                    currentFldNum = fld;

                    // A number in the at-most-one list fails only when it occurs twice or more.
                    res = FieldOccurrenceLessThanEqual(rec, currentFldNum, 1).Results;
                    if (res != eResult.Ok)
                    {
                        LTEQ1Fld_Fails.Add(currentFldNum);
                        passes = false;
                    }
                }

            // The prepend flags decide whether ", " comes before the next group, so the separator
            // appears only between groups that actually failed.
            bool prependCommaZ = false;
            bool prependCommaO = false;
            StringBuilder failMessageBuilder = new StringBuilder();
            if (zFld_Fails.Count > 0)
            {
                prependCommaZ = true;
                failMessageBuilder.Append(zFld_Fails.Count > 1 ? "Fields " : "Field ");
                foreach (uint kv in zFld_Fails.ToList<uint>())
                {
                    currentFldNum = kv;

                    // Example: type 14 with zero-list failures 9 and 10 and a one-list failure 2
                    // gives "Fields 14.009,14.010 Occurrence Equals 0 , Field 14.002 Occurrence
                    // Equals 1 ".
                    failMessageBuilder.Append(string.Format("{0}.{1:000},",
                        rec.RecordType, currentFldNum));
                }
                failMessageBuilder.Remove(failMessageBuilder.Length - 1, 1);
                failMessageBuilder.Append(" Occurrence Equals 0 ");
            }

            if (OFld_Fails.Count > 0)
            {
                if (prependCommaZ)
                    failMessageBuilder.Append(", ");
                prependCommaO = true;
                failMessageBuilder.Append(OFld_Fails.Count > 1 ? "Fields " : "Field ");
                foreach (uint kv in OFld_Fails.ToList<uint>())
                {
                    currentFldNum = kv;

                    failMessageBuilder.Append(string.Format("{0}.{1:000},",
                        rec.RecordType, currentFldNum));
                }
                failMessageBuilder.Remove(failMessageBuilder.Length - 1, 1);
                failMessageBuilder.Append(" Occurrence Equals 1 ");
            }

            if (LTEQ1Fld_Fails.Count > 0)
            {
                // The third group checks both flags because the middle group may have had no
                // failures.
                if (prependCommaZ || prependCommaO)
                    failMessageBuilder.Append(", ");
                failMessageBuilder.Append(LTEQ1Fld_Fails.Count > 1 ? "Fields " : "Field ");
                foreach (uint kv in LTEQ1Fld_Fails.ToList<uint>())
                {
                    currentFldNum = kv;

                    failMessageBuilder.Append(string.Format("{0}.{1:000},",
                        rec.RecordType, currentFldNum));
                }
                failMessageBuilder.Remove(failMessageBuilder.Length - 1, 1);
                failMessageBuilder.Append(" Occurrence Less Than Or Equal To 1 ");
            }

            // A pass carries an empty message. A failure carries every failed group in zero, one,
            // at-most-one order.
            rec.Results.Add(new Result(eLevel.L1, testName,
                    passes ? eResult.Ok : eResult.Error, failMessageBuilder.ToString()));
        }

        public Result RecordHeaderEqLength(uint statedLength, uint countedLength, eLevel level,
            string testName)
        {
            // A mismatch is reported as Message rather than Error. For example, stated 1200 and
            // counted 1210 give "1200 Does Not Equal Record Length 1210".
            if (statedLength != countedLength)
            {
                string actualValue = string.Format("{0} Does Not Equal Record Length {1}", statedLength,
                    countedLength);
                return new Result(level, testName, eResult.Message, actualValue);
            }

            return new Result(level, testName, eResult.Ok);
        }

        public Result TaggedFieldsValidNumber(IField field, uint fldNum, string testName = "Valid Field Number")
        {
            // A null field or a wrong number yields an L2 Message result quoting the expected
            // number.
            if (field == null || field.FieldNumber != fldNum)
            {
                string message = string.Format("Field Number Must Equal {0}.", fldNum);

                return new Result(eLevel.L2, testName, eResult.Message, message);
            }

            return new Result(eLevel.L2, testName, eResult.Ok);
        }

        /// <summary>
        /// Checks the LHC, RHC, TVC and BVC items of every subfield of one field. LHC and TVC must
        /// exceed 0 and are compared with HLL and VLL (fields 6 and 7) in direction -1. RHC and BVC
        /// are compared with their LHC or TVC partner in direction 1 and with HLL or VLL in
        /// direction -1.
        /// </summary>
        public void Test_Values_Dependent_On_Hll_Vll(TraditionalRecord rec, uint testFldNum,
            int lhcIdx, int rhcIdx, int tvcIdx, int bvcIdx, bool upperBoundEqualToPasses = true,
            bool lowerRhcBvcBoundEqualToPasses = false)
        {
            if (rec == null)
                return;

            TraditionalField field = rec.GetFirstOccurrenceByNumber<TraditionalField>(testFldNum);
            IHasValueDescription hll = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(6);
            IHasValueDescription vll = rec.GetFirstOccurrenceByNumber<IHasValueDescription>(7);

            // A missing tested field gives no results. A missing HLL or VLL only skips the
            // horizontal or vertical half below.
            if (field == null)
                return;

            bool hasHll = hll != null;
            bool hasVll = vll != null;

            Info_XX_006_HLL_2011 hllD = new Info_XX_006_HLL_2011(rec.RecordType);
            Info_XX_007_VLL_2011 vllD = new Info_XX_007_VLL_2011(rec.RecordType);

            Info_XX_YYY_LHC_2011 lhc = new Info_XX_YYY_LHC_2011(rec.RecordType, testFldNum);
            Info_XX_YYY_RHC_2011 rhc = new Info_XX_YYY_RHC_2011(rec.RecordType, testFldNum);
            Info_XX_YYY_TVC_2011 tvc = new Info_XX_YYY_TVC_2011(rec.RecordType, testFldNum);
            Info_XX_YYY_BVC_2011 bvc = new Info_XX_YYY_BVC_2011(rec.RecordType, testFldNum);

            foreach (SubField sf in field.SubFields)
            {
                // Items are taken by position, using the indices supplied by the caller.
                TaggedInformationItem lhcTest = sf.GetInformationItemAt<TaggedInformationItem>(lhcIdx);
                TaggedInformationItem rhcTest = sf.GetInformationItemAt<TaggedInformationItem>(rhcIdx);
                TaggedInformationItem tvcTest = sf.GetInformationItemAt<TaggedInformationItem>(tvcIdx);
                TaggedInformationItem bvcTest = sf.GetInformationItemAt<TaggedInformationItem>(bvcIdx);

                // The horizontal checks run only when field 6 exists and parses as an unsigned
                // integer. The comparisons below are made against the hll holder.
                if (hasHll && hll.GetValueUint(out uint val7))
                {
                    // Empty LHC items are not tested and produce no result.
                    if (!lhcTest.InformationItemIsNullOrEmpty())
                    {
                        string lhcName = rec.TestNameFormat(lhc.TestNameFormat("CondCode Dependent"));

                        // LHC gets two conditions in one group: greater than "0" (built with
                        // true), and the direction -1 comparison against HLL with
                        // upperBoundEqualToPasses passed through.
                        CondValueTest cvt = new CondValueTest(new GreaterThan("0", true), lhcTest, lhc);
                        CondVcValueCompare cvc = new CondVcValueCompare(lhcTest, lhc, hll, hllD, -1,
                            upperBoundEqualToPasses);
                        ConditionGroup cg = new ConditionGroup(
                            new List<IConditional> { cvt, cvc }, true);

                        lhcTest.Results.Add(ConditionalTests.TestConditional(lhcName, cg));
                    }

                    if (!rhcTest.InformationItemIsNullOrEmpty())
                    {
                        string rhcName = rec.TestNameFormat(rhc.TestNameFormat("CondCode Dependent"));

                        // RHC is compared to the LHC item of the same subfield in direction 1,
                        // using lowerRhcBvcBoundEqualToPasses (false by default), and to HLL in
                        // direction -1. It gets no greater-than-0 check.
                        CondVcValueCompare cvt = new CondVcValueCompare(rhcTest, rhc, lhcTest, lhc,
                            1, lowerRhcBvcBoundEqualToPasses);
                        CondVcValueCompare cvc = new CondVcValueCompare(rhcTest, rhc, hll, hllD, -1,
                            upperBoundEqualToPasses);
                        ConditionGroup cg = new ConditionGroup(
                            new List<IConditional> { cvt, cvc }, true);

                        rhcTest.Results.Add(ConditionalTests.TestConditional(rhcName, cg));
                    }
                }

                // The vertical half mirrors the horizontal one, gated on field 7 parsing as an
                // unsigned integer.
                if (hasVll && vll.GetValueUint(out uint valY))
                {
                    if (!tvcTest.InformationItemIsNullOrEmpty())
                    {
                        string tvcName = rec.TestNameFormat(tvc.TestNameFormat("CondCode Dependent"));

                        CondValueTest cvt = new CondValueTest(new GreaterThan("0", true), tvcTest, tvc);
                        CondVcValueCompare cvc = new CondVcValueCompare(tvcTest, tvc, vll, vllD, -1,
                            upperBoundEqualToPasses);
                        ConditionGroup cg = new ConditionGroup(
                            new List<IConditional> { cvt, cvc }, true);

                        tvcTest.Results.Add(ConditionalTests.TestConditional(tvcName, cg));
                    }

                    if (!bvcTest.InformationItemIsNullOrEmpty())
                    {
                        string bvcName = rec.TestNameFormat(bvc.TestNameFormat("CondCode Dependent"));

                        // BVC is compared to the TVC item of the same subfield in direction 1 and
                        // to VLL in direction -1, with the same flags as RHC.
                        CondVcValueCompare cvt = new CondVcValueCompare(bvcTest, bvc, tvcTest, tvc,
                            1, lowerRhcBvcBoundEqualToPasses);
                        CondVcValueCompare cvc = new CondVcValueCompare(bvcTest, bvc, vll, vllD, -1,
                            upperBoundEqualToPasses);
                        ConditionGroup cg = new ConditionGroup(
                            new List<IConditional> { cvt, cvc }, true);

                        bvcTest.Results.Add(ConditionalTests.TestConditional(bvcName, cg));
                    }
                }
            }
        }

        private Result FieldOccurrence(TraditionalRecord record, uint fieldNumber, uint min, uint max,
            eOccurrenceType occurs)
        {
            // The name is built before the null check; TestNameFormat copes with a null record and
            // returns the bare description.
            string assetName = TestNameFormat(record, fieldNumber, "Occurrence");

            if (record == null)
                return new Result(eLevel.L2, assetName, eResult.Error, string.Format(
                    "Cannot Test (Missing Record)"));

            // Only fields of the record's own type count, so a field with a matching number but
            // another record type is ignored.
            uint countedOccurrences = (uint)record.Fields.Count(fld => fld.RecordType == record.RecordType &&
                fld.FieldNumber == fieldNumber);

            // max serves LessThan and LessThanEqual, min serves Equal and the greater-than forms,
            // and Range uses both. All comparisons run at level L2.
            switch (occurs)
            {
                case eOccurrenceType.LessThan:
                    return AssertTest.LessThan(eLevel.L2, assetName, countedOccurrences, max);
                case eOccurrenceType.LessThanEqual:
                    return AssertTest.LessThanEqual(eLevel.L2, assetName, countedOccurrences, max);
                case eOccurrenceType.Equal:
                    return AssertTest.Equal(eLevel.L2, assetName, countedOccurrences, min);
                case eOccurrenceType.GreaterThanEqual:
                    return AssertTest.GreaterThanEqual(eLevel.L2, assetName, countedOccurrences, min);
                case eOccurrenceType.GreaterThan:
                    return AssertTest.GreaterThan(eLevel.L2, assetName, countedOccurrences, min);
                case eOccurrenceType.Range:
                    return AssertTest.InclusiveRange(eLevel.L2, assetName, countedOccurrences,
                        min, max);
                default:
                    return null;
            }
        }

        private string TestNameFormat(TraditionalRecord rec, uint fldNum, string description)
        {
            // A null record, or record type 0 with field 0, gives the bare description. Otherwise,
            // for example, type 14, field 9 and "Occurrence" give "14.009-Occurrence".
            if (rec == null || (rec.RecordType == 0 && fldNum == 0))
                return string.Format("{0}", description);
            
            return string.Format("{0}.{1:000}-{2}", rec.RecordType, fldNum, description);
        }

        /// <summary>
        /// Origin of this code is for Type13 Rec Fld 15 (Indicates Palmprint Images)
        /// but the general test structure may be reused for 
        /// many situations
        /// 
        /// Contents Item for Field 13 used to Indicate Type 19
        /// 
        /// If Fld 15 does not exist, nothing is tested
        /// If Fld 13 does not exist, Fail (reported on Fld 15)
        /// Otherwise check for the value 19 in the sub-fields of Fld 13
        ///     If present pass
        ///     Else Fail
        /// </summary>
        public static void ConditionalFields_13_If_15(TaggedRecord rec)
        {
            // This is the only static method, so it can be called without an instance. Records
            // failing RecNotNullOrEmpty get nothing.
            if (!RecordUtilities.RecNotNullOrEmpty(rec))
                return;

            string testName = string.Format("Type{0}-{0}.{1:000}-{0}.{2:000}-Conditional", rec.RecordType, 13, 15);
            // This message is used only for the passing result; the failure results carry their
            // own text.
            string message = string.Format("If Field {0}.{1:000} Present, Then Field {0}.{2:000} Contains {3}", rec.RecordType, 15, 13, 19);

            TaggedField tf13 = (TaggedField)rec.GetFirstOccurrenceByNumber<TraditionalField>(13);
            TaggedField tf15 = (TaggedField)rec.GetFirstOccurrenceByNumber<TraditionalField>(15);
            if (tf15 == null)
                return;

            if (tf13 == null)
            {
                Result results = new Result(eLevel.L1, testName, eResult.Error, string.Format("Field {0} Does Not Exist", 13));
                tf15.Results.Add(results);
            }
            else
            {
                bool found_19 = false;
                // The break below leaves only the inner loop. Later subfields are still visited,
                // but found_19 stays true once set.
                foreach (SubField sf in tf13.SubFields)
                {
                    foreach (InformationItem ii in sf.InformationItems.Where(i => i != null))
                    {
                        // Items that do not parse as unsigned integers are skipped rather than
                        // counted as failures.
                        if (!ii.GetValueUint(out uint val))
                            continue;

                        if (val == 19)
                        {
                            found_19 = true;
                            break;
                        }
                    }
                }
                Result results2 = new Result(eLevel.L1, testName, eResult.Ok, message);
                if (!found_19)
                {
                    results2 = new Result(eLevel.L1, testName, eResult.Error, string.Format("Field {0} Does Not Contain {1}", 13, 19));
                }

                // The same Result object is added to both fields. It is re-fetched by number,
                // which gives the same fields as tf13 and tf15.
                rec.GetFirstOccurrenceByNumber<TraditionalField>(13).Results.Add(results2);
                rec.GetFirstOccurrenceByNumber<TraditionalField>(15).Results.Add(results2);
            }
        }
    }
}
