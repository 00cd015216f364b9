/*
 * Checks information items against value, character and presence rules, and records each outcome
 * as a Result, either returned or added to the item's Results list. Each check first builds a test
 * name from the item's parent record type, field number and mnemonic through the TestNameFormat
 * overloads, so outcomes read like "14.015-LHC-Value". Single-item checks mostly delegate to
 * GenericTests or AssertTest. The multi-item and record-level checks compare items with one
 * another or with other fields of the same record, writing results straight onto the items
 * involved. Data is treated as ASCII text and converted to numbers where a range is tested.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests
{
    public static class InformationItemLevelTests
    {
        /// <summary>
        /// Runs the character-type check only when the item exists and has data. Otherwise it
        /// returns a level L2 Error named "Cannot Test Character Type (Empty Data)", so an absent
        /// value is reported rather than silently passed. The description used in the name changes
        /// when a non-empty special byte set is supplied; special is passed through unchanged.
        /// </summary>
        public static Result CharType(Classes.Tagged.InformationItem ii, eCharType charType, byte[] special = null)
        {
            bool isNotNullEmptySpecial = !ByteUtilities.IsNullOrEmpty(special);

            // The item is only dereferenced through TestNameFormat when it is non-null, because
            // that helper reads the item's properties without a null check.
            string testName = ii == null
                ? GenericTests.GetCharTypeDescription(charType, isNotNullEmptySpecial)
                : TestNameFormat(ii, GenericTests.GetCharTypeDescription(charType, isNotNullEmptySpecial));

            if (ii != null && !ByteUtilities.IsNullOrEmpty(ii.Data))
            {
                return GenericTests.CharType(ii, charType, testName, special);
            }

            // The name is rebuilt here because the first name described the character type, while
            // this failure result describes the missing data instead.
            testName = ii == null
                ? "CharType: Cannot Test Character Type (Empty Data)"
                : TestNameFormat(ii, "CharType: Cannot Test Character Type (Empty Data)");

            return new Result(eLevel.L2, testName, eResult.Error, "");
        }

        /// <summary>
        /// Adds the outcome to the item's own Results instead of returning it, so it returns
        /// nothing and does nothing for a null item.
        /// </summary>
        public static void CharTypeNotReserved(IInformationItem infoItem)
        {
            if (infoItem == null)
            {
                return;
            }

            infoItem.Results.Add(GenericTests.CharTypeNotReserved(infoItem.Data, "Reserved Character Types"));
        }

        /// <summary>
        /// Applies the reserved-character-type check to every information item of the subfield.
        /// Null items are skipped by CharTypeNotReserved itself.
        /// </summary>
        public static void CharTypeNotReservedAllInfoItems(
            Classes.Tagged.SubField sf, string testName = "Reserved Character Types")
        {
            foreach (var ii in sf.InformationItems)
            {
                CharTypeNotReserved(ii);
            }
        }

        /// <summary>
        /// The three CharCount checks differ only in the GenericTests comparison they call; each
        /// prefixes the same "CharCount" name with the item's record, field and mnemonic.
        /// </summary>
        public static Result CharCountEquals(IInformationItem infoItem, uint val)
        {
            var testName = TestNameFormat(infoItem, "CharCount");

            return GenericTests.CharCountEquals(infoItem, val, testName);
        }

        public static Result CharCountGreaterThanEqual(IInformationItem infoItem, uint val)
        {
            var testName = TestNameFormat(infoItem, "CharCount");

            return GenericTests.CharCountGreaterThanEqual(infoItem, val, testName);
        }

        public static Result CharCountRange(IInformationItem infoItem, uint min, uint max)
        {
            var testName = TestNameFormat(infoItem, "CharCount");

            return GenericTests.CharCountRange(infoItem, min, max, testName);
        }

        // ValueEquals
        public static Result ValueEquals(IInformationItem item, System.ValueType value)
        {
            string testName = TestNameFormat(item, "Value");

            return GenericTests.ValueEquals(item, value, testName, false);
        }

        /// <summary>
        /// Compares the item's ASCII text with the expected string using ordinal, case-sensitive
        /// string equality, so data "ABC" against "abc" gives Error with comment "ABC Equals abc".
        /// </summary>
        public static Result ValueEquals(IInformationItem item, string value)
        {
            string testName = TestNameFormat(item, "Value");

            // A non-null return means GenericTests has already built the failure for a null or
            // empty item; that result is returned as is and the comparison is skipped.
            var nullOrEmpty = GenericTests.InfoItemNotNullOrEmpty(item, eLevel.L2, testName);

            if (nullOrEmpty != null)
            {
                return nullOrEmpty;
            }

            var itemStrVal = Ascii.ToString(item.Data);

            string comm = string.Format("{0} Equals {1}", itemStrVal, value);

            eResult result = value.Equals(itemStrVal) ? eResult.Ok : eResult.Error;

            return new Result(eLevel.L2, testName, result, comm);
        }

        public static Result ValueGreaterThanEqual(IInformationItem item, uint value)
        {
            string testName = TestNameFormat(item, "Value");

            return GenericTests.ValueGreaterThanEquals(item, value, testName, false);
        }

        /// <summary>
        /// Reads the item's data as ASCII text holding a hexadecimal number, converts it, and
        /// checks it inclusively against min and max at level L2. Empty data gives an Error result
        /// instead of a conversion attempt.
        /// </summary>
        public static Result HexValueRange(IInformationItem item, uint min, uint max)
        {
            string testName = TestNameFormat(item, "Value");

            if (ByteUtilities.IsNullOrEmpty(item.Data))
            {
                string comment = string.Format("Cannot Test Value (Empty)");

                return new Result(eLevel.L2, testName, eResult.Error, comment);
            }

            var infoItemValue = Hex.HexStringToNumber(Ascii.ToString(item.Data));

            return AssertTest.InclusiveRange(eLevel.L2, testName, infoItemValue, min, max, false);
        }

        public static Result ValueRangeInclusive(IInformationItem item, System.ValueType min, System.ValueType max)
        {
            string testName = TestNameFormat(item, "Value");

            return GenericTests.ValueRangeInclusive(item, min, max, testName, false);
        }

        /// <summary>
        /// Takes the upper bound from another field of the record rather than from a constant. It
        /// returns null, not a Result, when that field is absent, so callers must allow for no
        /// result. It reports at level L1, unlike the other value checks here, which report at L2.
        /// </summary>
        public static Result ValueRangeInclusive(IInformationItem item, uint min, Classes.Tagged.Field fld)
        {
            if (fld == null)
            {
                return null;
            }

            string testName = TestNameFormat(item, "Value");

            if (ByteUtilities.IsNullOrEmpty(item.Data))
            {
                string comment = string.Format("Cannot Test Value (Empty)");

                return new Result(eLevel.L1, testName, eResult.Error, comment);
            }

            // Both the item value and the bound are read as ASCII numbers. For example, item "12",
            // min 1 and field 14.006 holding "20" give the comment "12 In Inclusive Range 1 to 20
            // (Field 14.006)".
            var infoItemValue = Ascii.ToNumber(item.Data);
            var max = Ascii.ToNumber(SubFieldUtilities.GetData(fld));

            // Only the outcome of the AssertTest result is kept; its comment is replaced by one
            // that names the field the bound came from.
            var assertResult = AssertTest.InclusiveRange(eLevel.L1, testName, infoItemValue, min, max, false)
                                           .Results;

            string comm = string.Format(
                "{0} In Inclusive Range {1} to {2} (Field {3}.{4:000})",
                infoItemValue,
                min,
                max,
                fld.RecordType,
                fld.FieldNumber);

            return new Result(Library.Enumerations.eLevel.L1, testName, assertResult, comm);
        }

        public static Result ValueRangeExclusive(IInformationItem item, System.ValueType min, System.ValueType max)
        {
            string testName = TestNameFormat(item, "Value");

            return GenericTests.ValueRangeExclusive(item, min, max, testName, false);
        }

        public static Result ValueRangeInclusiveLower(IInformationItem item, System.ValueType min, System.ValueType max)
        {
            string testName = TestNameFormat(item, "Value");

            return GenericTests.ValueRangeInclusiveLower(item, min, max, testName, false);
        }

        public static Result ValueMemberOf(IInformationItem item, uint[] valid)
        {
            string testName = TestNameFormat(item, "Value");

            return GenericTests.ValueMemberOf(item, valid, testName, false);
        }

        public static Result ValueMemberOf(IInformationItem item, string[] valid)
        {
            string testName = TestNameFormat(item, "Value");

            return GenericTests.ValueMemberOf(item, valid, testName);
        }

        public static Result ValueMemberOfTable<T>(IInformationItem item, Table<T> theTable)
        {
            string testName = TestNameFormat(item, "Value");

            return GenericTests.ValueMemberOfTable(theTable, item, testName, false);
        }

        public static Result ValueMemberOfTables<T>(IInformationItem item, List<Table<T>> theTableList)
        {
            string testName = TestNameFormat(item, "Value");

            return GenericTests.ValueMemberOfTables(theTableList, item, testName, false);
        }

        /// <summary>
        /// Does not read the item's data at all; it only produces the opaque-value result under the
        /// item's test name, with an empty comment.
        /// </summary>
        public static Result ValueOpaque(Classes.Tagged.InformationItem infoItem)
        {
            var testName = TestNameFormat(infoItem, "Value");

            return GenericTests.Opaque(testName, "");
        }

        public static Result ValueIsValidLocalDate(Classes.Tagged.InformationItem item)
        {
            var testName = TestNameFormat(item, "Value");

            return GenericTests.ValueIsValidLocalDate(item, testName);
        }

        public static Result ValueIsValidUTC(Classes.Tagged.InformationItem item)
        {
            var testName = TestNameFormat(item, "Value");

            return GenericTests.ValueIsValidUTC(item, testName);
        }

        /// <summary>
        /// Checks that a group of items is either entirely present or entirely absent. If all are
        /// null or empty, nothing is recorded. If all are present, each gets an L1 Ok. In any mixed
        /// case, each non-null item, including the present ones, gets an L1 Error.
        /// </summary>
        public static void CoConditional(List<IInformationItem> infoItemList)
        {
            // The name is built before the null and empty check because TestNameFormat for lists
            // handles a null or empty list itself.
            string testName = TestNameFormat(infoItemList, "Conditional");

            if (infoItemList == null || infoItemList.Count() == 0)
            {
                return;
            }

            if (infoItemList.All(item => SubFieldUtilities.InformationItemIsNullOrEmpty(item)))
            {
                return;
            }

            if (infoItemList.All(item => !SubFieldUtilities.InformationItemIsNullOrEmpty(item)))
            {
                foreach (var item in infoItemList)
                {
                    item.Results.Add(new Result(eLevel.L1, testName, eResult.Ok, ""));
                }
            }
            else
            {
                foreach (var item in infoItemList)
                {
                    if (item == null)
                    {
                        continue;
                    }

                    item.Results.Add(new Result(eLevel.L1, testName, eResult.Error, ""));
                }
            }
        }
        
        /// <summary>
        /// Makes the first item the trigger: when it is empty, the others are not checked. When it
        /// is present and any other item is missing, the first item gets an Error and each later
        /// non-null item gets Ok or Error by its own data. For example, "1", "", "2" give Error,
        /// Error, Ok.
        /// </summary>
        public static void ConditionalByFirst(List<IInformationItem> infoItemList)
        {
            string testName = TestNameFormat(infoItemList, "Conditional");

            if (infoItemList == null || infoItemList.Count == 0)
            {
                return;
            }

            if (SubFieldUtilities.InformationItemIsNullOrEmpty(infoItemList[0]))
            {
                return;
            }

            if (infoItemList.All(item => !SubFieldUtilities.InformationItemIsNullOrEmpty(item)))
            {
                foreach (var item in infoItemList)
                {
                    item.Results.Add(new Result(eLevel.L1, testName, eResult.Ok, ""));
                }
            }
            else
            {
                var firstItem = infoItemList[0];

                firstItem.Results.Add(new Result(eLevel.L1, testName, eResult.Error, ""));

                for (var i = 1; i < infoItemList.Count; i++)
                {
                    if (infoItemList[i] == null)
                    {
                        continue;
                    }

                    infoItemList[i].Results.Add(
                           ByteUtilities.IsNullOrEmpty(infoItemList[i].Data)
                         ? new Result(eLevel.L1, testName, eResult.Error, "")
                         : new Result(eLevel.L1, testName, eResult.Ok, ""));
                }
            }
        }

        /// <summary>
        /// Expects exactly three non-null items in the order degrees, minutes, seconds, and returns
        /// without any result otherwise. A decimal degrees value requires minutes and seconds to be
        /// empty, and a decimal minutes value requires seconds to be empty. When neither is
        /// decimal, nothing is recorded.
        /// </summary>
        public static void xx998ConditionalDMS(List<IInformationItem> iiList)
        {
            var testName = TestNameFormat(iiList, "Conditional");
            string comm = string.Format("DMS");

            if (iiList.Any(x => x == null) || iiList.Count != 3)
            {
                return;
            }

            IInformationItem degrees = iiList[0];
            IInformationItem minutes = iiList[1];
            IInformationItem seconds = iiList[2];

            eResult result;

            // For example, degrees "45.5", minutes "" and seconds "30" give minutes Ok and seconds
            // Error. The minutes branch below is only reached when degrees are empty or not
            // decimal.
            if ((!ByteUtilities.IsNullOrEmpty(degrees.Data)) && IsDecimal(degrees.Data))
            {
                result =
               ByteUtilities.IsNullOrEmpty(minutes.Data)
               ? eResult.Ok
               : eResult.Error;

                // Holds the seconds outcome for the decimal-degrees case, checked independently of
                // the minutes outcome above.
                var minsResult =
                    ByteUtilities.IsNullOrEmpty(seconds.Data)
                     ? eResult.Ok
                     : eResult.Error;

                minutes.Results.Add(
                    new Result(
                        eLevel.L1,
                        testName,
                        result,
                        "Degrees Are Decimal, So Minutes Not Present"));

                seconds.Results.Add(
                    new Result(
                        eLevel.L1,
                        testName,
                        minsResult,
                        "Degrees Are Decimal, So Seconds Not Present"));
            }
            else if ((!ByteUtilities.IsNullOrEmpty(minutes.Data)) && IsDecimal(minutes.Data))
            {
                result =
               ByteUtilities.IsNullOrEmpty(seconds.Data)
               ? eResult.Ok
               : eResult.Error;

                seconds.Results.Add(
                    new Result(
                        eLevel.L1,
                        testName,
                        result,
                        "Minutes Are Decimal, So Seconds Not Present"));
            }
        }

        private static bool IsDecimal(byte[] bytes)
        {
            double _;
            return bytes.Contains((byte)'.') && Ascii.ToDouble(bytes, out _);
        }

        /// <summary>
        /// For each listed field number, checks every non-empty HPO item against the range minVal
        /// up to the record's field 6 value, and every VPO item against minVal up to field 7. It
        /// only looks at the first occurrence of each field. Results are added to the HPO and VPO
        /// items themselves, named after the record type and the field being checked.
        /// </summary>
        public static void ValuesHpoVpo(IRecord rec, List<uint> fldNums, uint minVal)
        {
            if (!RecordLevelTests.RecNotNullOrEmpty(rec))
            {
                return;
            }

            if (fldNums.Count == 0)
            {
                return;
            }

            foreach (var fldNum in fldNums)
            {
                var mainFld = rec.GetFirstOccurrenceByNumber(fldNum);
                // Fields 6 and 7 supply the upper bounds for HPO and VPO respectively, as the
                // result comments below state.
                var lhcFld = rec.GetFirstOccurrenceByNumber(6); //        .006
                var rhcFld = rec.GetFirstOccurrenceByNumber(7); //        .007

                var testLhc = string.Format("{0}.{1:000}-HPO-Value", rec.RecordType, fldNum);
                var testRhc = string.Format("{0}.{1:000}-VPO-Value", rec.RecordType, fldNum);

                // A listed field that the record lacks produces no results, and the loop moves on
                // to the next field number.
                if (mainFld == null)
                {
                    continue;
                }

                foreach (var ssf in mainFld.SubFields)
                {
                    if (ssf == null || ssf.InformationItems.Count == 0)
                    {
                        continue;
                    }

                    // Null items are filtered out before Mnemonic is read. The comparison is
                    // exact, so only the mnemonics "HPO" and "VPO" match.
                    var hpoIIs = ssf.InformationItems.Where(ii => ii != null && ii.Mnemonic.Equals("HPO"));
                    var vpoIIs = ssf.InformationItems.Where(ii => ii != null && ii.Mnemonic.Equals("VPO"));

                    if (lhcFld != null)
                    {
                        var lhcData = SubFieldUtilities.GetData(lhcFld);
                        // The bound is converted before the emptiness check below; the check then
                        // decides whether any comparison is made at all.
                        var hllVal = Ascii.ToNumber(lhcData);

                        foreach (var infoItem in hpoIIs.Where(infoItem => !SubFieldUtilities.InformationItemIsNullOrEmpty(infoItem)))
                        {
                            // An empty field 6 cannot supply a bound, so every non-empty HPO item
                            // is marked Error instead of being compared.
                            if (ByteUtilities.IsNullOrEmpty(lhcData))
                            {
                                var comm = string.Format("Cannot Test (Empty HLL Data)");

                                infoItem.Results.Add(new Result(eLevel.L1, testLhc, eResult.Error, comm));
                            }
                            else
                            {
                                var lhcVal = Ascii.ToNumber(infoItem.Data);

                                // Both ends are inclusive. For example, with minVal 1 and field 6
                                // holding "800", HPO "120" is Ok, while "0" or "801" is Error.
                                var inRange = (lhcVal >= minVal) && (lhcVal <= hllVal);

                                var comm = string.Format(
                                    "HPO Value {0} Greater Than Or Equal To {1} And Less Than Or Equal To Field {2}.006 Value {3}",
                                     lhcVal,
                                     minVal,
                                     rec.RecordType,
                                     hllVal);

                                infoItem.Results.Add(
                                    new Result(eLevel.L1, testLhc, inRange ? eResult.Ok : eResult.Error, comm));
                            }
                        }
                    }

                    // Without field 7 the VPO check is skipped for this subfield. HPO results
                    // already added above remain.
                    if (rhcFld == null)
                    {
                        continue;
                    }

                    var rhcData = SubFieldUtilities.GetData(rhcFld);
                    var vllVal = Ascii.ToNumber(rhcData);

                    foreach (var infoItem in 
                                vpoIIs.Where(infoItem => !SubFieldUtilities.InformationItemIsNullOrEmpty(infoItem)))
                    {
                        if (ByteUtilities.IsNullOrEmpty(rhcData))
                        {
                            var comm = string.Format("Cannot Test (Empty VLL Data)");

                            infoItem.Results.Add(new Result(eLevel.L1, testRhc, eResult.Error, comm));
                        }
                        else
                        {
                            var rhcVal = Ascii.ToNumber(infoItem.Data);

                            // Same inclusive rule as for HPO, with the bound taken from field 7.
                            var inRange = (rhcVal >= minVal) && (rhcVal <= vllVal);

                            var comm = string.Format(
                                "VPO Value {0} Greater Than Or Equal To {1} And Less Than Or Equal To Field {2}.007 Value {3}",
                                 rhcVal,
                                 minVal,
                                 rec.RecordType,
                                 vllVal);

                            infoItem.Results.Add(
                                new Result(eLevel.L1, testRhc, inRange ? eResult.Ok : eResult.Error, comm));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks each subfield of field 15 in pairs: the item at position 2 (LHC) must lie between
        /// 0 and the HLL value from field 6, and the item at position 3 (RHC) must lie between the
        /// LHC value and HLL. When field 6 or field 15 is missing, or field 6 is empty, no results
        /// are added at all.
        /// </summary>
        public static void LhcRhcValue(IRecord rec)
        {
            if (!RecordLevelTests.RecNotNullOrEmpty(rec))
            {
                return;
            }

            // The record type is padded to two digits, so record type 7 gives "07.015-LHC-Value".
            string testLhc = string.Format("{0:00}.015-LHC-Value", rec.RecordType);
            string testRhc = string.Format("{0:00}.015-RHC-Value", rec.RecordType);

            var hllFld = rec.GetFirstOccurrenceByNumber(6);
            var fldWithSsf = rec.GetFirstOccurrenceByNumber(15);

            if (hllFld == null)
            {
                return;
            }

            if (fldWithSsf == null || fldWithSsf.SubFields.Count == 0)
            {
                return;
            }

            var hllData = SubFieldUtilities.GetData(hllFld);

            var hllVal = Ascii.ToNumber(hllData);

            if (ByteUtilities.IsNullOrEmpty(hllData))
            {
                return;
            }

            foreach (var ssf in fldWithSsf.SubFields)
            {
                var lhcItem = SubFieldUtilities.GetInformationItemAt(ssf, 2); //        015-LHC
                var rhcItem = SubFieldUtilities.GetInformationItemAt(ssf, 3); //        015-RHC

                // An RHC with no LHC item cannot be checked against its lower bound, so it gets an
                // Error. A subfield missing both items is skipped.
                if (lhcItem == null)
                {
                    if (rhcItem == null)
                    {
                        continue;
                    }

                    var comm = string.Format("Cannot Test (No LHC Data)");

                    rhcItem.Results.Add(new Result(eLevel.L1, testRhc, eResult.Error, comm));
                }
                else
                {
                    // An empty LHC makes both items fail with the same comment, because RHC's
                    // lower bound comes from LHC.
                    if (ByteUtilities.IsNullOrEmpty(lhcItem.Data))
                    {
                        var comm = string.Format("Cannot Test (Empty LHC Data)");

                        lhcItem.Results.Add(new Result(
                                eLevel.L1,
                                testLhc,
                                eResult.Error,
                                comm));

                        if (rhcItem != null)
                        {
                            rhcItem.Results.Add(new Result(
                                    eLevel.L1,
                                    testRhc,
                                    eResult.Error,
                                    comm));
                        }
                    }
                    else
                    {
                        var lhcVal = Ascii.ToNumber(lhcItem.Data);

                        // For example, with HLL 500, LHC "100" is Ok; RHC "450" is then Ok, while
                        // "90" is Error because it is below LHC.
                        var lhcResult = (lhcVal >= 0) && (lhcVal <= hllVal) ? eResult.Ok : eResult.Error;

                        var lhcComm = string.Format(
                            "{0} Is In Inclusive Range 0 to {1}(HLL)",
                            lhcVal,
                            hllVal);

                        var lhcTest = new Result(eLevel.L1, testLhc, lhcResult, lhcComm);

                        lhcItem.Results.Add(lhcTest);

                        // The LHC result is added before this point, so a subfield without an RHC
                        // item still gets its LHC outcome.
                        if (rhcItem == null)
                        {
                            continue;
                        }

                        if (ByteUtilities.IsNullOrEmpty(rhcItem.Data))
                        {
                            var comm = string.Format("Cannot Test (Empty RHC Data)");

                            rhcItem.Results.Add(new Result(eLevel.L1, testRhc, eResult.Error, comm));
                        }
                        else
                        {
                            var rhcVal = Ascii.ToNumber(rhcItem.Data);

                            var rhcResult = (rhcVal >= lhcVal) && (rhcVal <= hllVal) ? eResult.Ok : eResult.Error;

                            var rhcComm = string.Format(
                                "{0} Is In Inclusive Range {1}(LHC) to {2}(HLL)",
                                rhcVal,
                                lhcVal,
                                hllVal);

                            var rhcTest = new Result(eLevel.L1, testRhc, rhcResult, rhcComm);

                            rhcItem.Results.Add(rhcTest);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as LhcRhcValue for vertical bounds: the item at position 4
        /// (TVC) must lie between 0 and the VLL value from field 7, and the item at position 5
        /// (BVC) must lie between TVC and VLL. The lhc and rhc variable names here hold the TVC and
        /// BVC items and values.
        /// </summary>
        public static void TvcBvcValue(IRecord rec)
        {
            if (!RecordLevelTests.RecNotNullOrEmpty(rec))
            {
                return;
            }

            string testLhc = string.Format("{0:00}.015-TVC-Value", rec.RecordType);
            string testRhc = string.Format("{0:00}.015-BVC-Value", rec.RecordType);

            var vllFld = rec.GetFirstOccurrenceByNumber(7);
            var fldWithSsf = rec.GetFirstOccurrenceByNumber(15);

            if (vllFld == null)
            {
                return;
            }

            var vllData = SubFieldUtilities.GetData(vllFld);

            var vllVal = Ascii.ToNumber(vllData);

            // Unlike LhcRhcValue, the bound field's data is checked before field 15 is looked at.
            // Either failure still means no results are added.
            if (ByteUtilities.IsNullOrEmpty(vllData))
            {
                return;
            }

            if (fldWithSsf == null || fldWithSsf.SubFields.Count == 0)
            {
                return;
            }

            foreach (var ssf in fldWithSsf.SubFields)
            {
                var lhcItem = SubFieldUtilities.GetInformationItemAt(ssf, 4); //        015-TVC
                var rhcItem = SubFieldUtilities.GetInformationItemAt(ssf, 5); //        015-BVC

                if (lhcItem == null)
                {
                    if (rhcItem == null)
                    {
                        continue;
                    }

                    var comm = string.Format("Cannot Test (No TVC Data)");

                    rhcItem.Results.Add(new Result(eLevel.L1, testRhc, eResult.Error, comm));
                }
                else
                {
                    if (ByteUtilities.IsNullOrEmpty(lhcItem.Data))
                    {
                        var comm = string.Format("Cannot Test (Empty TVC Data)");

                        lhcItem.Results.Add(new Result(
                                eLevel.L1,
                                testLhc,
                                eResult.Error,
                                comm));

                        if (rhcItem != null)
                        {
                            rhcItem.Results.Add(new Result(
                                    eLevel.L1,
                                    testRhc,
                                    eResult.Error,
                                    comm));
                        }
                    }
                    else
                    {
                        var lhcVal = Ascii.ToNumber(lhcItem.Data);

                        var lhcResult = (lhcVal >= 0) && (lhcVal <= vllVal) ? eResult.Ok : eResult.Error;

                        var lhcComm = string.Format(
                            "{0} Is In Inclusive Range 0 to {1}(VLL)",
                            lhcVal,
                            vllVal);

                        var lhcTest = new Result(eLevel.L1, testLhc, lhcResult, lhcComm);

                        lhcItem.Results.Add(lhcTest);

                        if (rhcItem == null)
                        {
                            continue;
                        }

                        if (ByteUtilities.IsNullOrEmpty(rhcItem.Data))
                        {
                            var comm = string.Format("Cannot Test (Empty Data)");

                            rhcItem.Results.Add(new Result(eLevel.L1, testRhc, eResult.Error, comm));
                        }
                        else
                        {
                            var rhcVal = Ascii.ToNumber(rhcItem.Data);

                            // For example, with VLL 600 and TVC 50, BVC "580" is Ok, while "40"
                            // and "601" are Error.
                            var rhcResult = (rhcVal >= lhcVal) && (rhcVal <= vllVal) ? eResult.Ok : eResult.Error;

                            var rhcComm = string.Format(
                                "{0} Is In Inclusive Range {1}(TVC) to {2}(VLL)",
                                rhcVal,
                                lhcVal,
                                vllVal);

                            var rhcTest = new Result(eLevel.L1, testRhc, rhcResult, rhcComm);

                            rhcItem.Results.Add(rhcTest);
                        }
                    }
                }
            }
        }

        #region TestNameFormat

        /// <summary>
        /// Builds "record.field-mnemonic-description" with the field number padded to three digits,
        /// for example 14, 15 and "LHC" give "14.015-LHC-Value". The generic mnemonic "Information
        /// Item" is left out, giving "14.015-Value". An item with record type and field number both
        /// zero gets only the description. infoItem must be non-null.
        /// </summary>
        private static string TestNameFormat(
            IInformationItem infoItem, string description)
        {
            if (infoItem.ParentRecordType == 0 && infoItem.ParentFieldNumber == 0)
            {
                return string.Format("{0}", description);
            }

            return infoItem.Mnemonic == "Information Item"
                ? string.Format(
                    "{0}.{1:000}-{2}",
                    infoItem.ParentRecordType,
                    infoItem.ParentFieldNumber,
                    description)
                : string.Format(
                    "{0}.{1:000}-{2}-{3}",
                    infoItem.ParentRecordType,
                    infoItem.ParentFieldNumber,
                    infoItem.Mnemonic,
                    description);
        }

        /// <summary>
        /// Builds a name for a group of items: the record and field come from the first non-null
        /// item, followed by each non-null item's mnemonic. For example, HPO and VPO items of
        /// 13.014 give "13.014-HPO-VPO-Conditional". A null or empty list, or one holding only
        /// nulls, yields just the description.
        /// </summary>
        private static string TestNameFormat(
            List<IInformationItem> infoItemList, string description)
        {
            if (infoItemList == null || infoItemList.Count == 0)
            {
                return string.Format("{0}", description);
            }

            if (infoItemList.All(ii => ii == null))
            {
                return string.Format("{0}", description);
            }

            var firstIi = infoItemList.First(ii => ii != null);

            var sb = new StringBuilder();
            sb.Append(string.Format("{0}.{1:000}-", firstIi.ParentRecordType, firstIi.ParentFieldNumber));

            foreach (var ii in infoItemList)
            {
                if (ii == null)
                {
                    continue;
                }

                // Items with the generic mnemonic "Information Item" add nothing to the name, so a
                // group of such items yields just the "record.field-" prefix and the description.
                sb.Append(ii.Mnemonic != "Information Item" ? string.Format("{0}-", ii.Mnemonic) : string.Empty);
            }

            sb.Append(description);

            return sb.ToString();
        }

        #endregion TestNameFormat
    }
}
