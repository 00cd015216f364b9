/*
 * Provides stateless record-level validation that builds level-L2 Result objects, either returning
 * them or appending them to the record's Results. The occurrence helpers all go through
 * FieldOccurrence, which counts fields that match the record's type and a field number and hands
 * the count to AssertTest. FieldOccurrences combines several per-field occurrence outcomes into
 * one Result with a single combined message. The header-length checks read field 1's bytes, turn
 * them into a number (ASCII text for tagged records, an unsigned byte value for binary ones) and
 * compare it with rec.Length through RecordHeaderEqLength. A null record gives an early return, a
 * Warning or Error result, or null, depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests
{
    public static class RecordLevelTests
    {
        #region MandatoryFieldsPresent
        /// <summary>
        /// Appends exactly one result to record.Results: Ok when every listed number is found among
        /// the record's fields, otherwise Error naming the missing ones. A null record adds
        /// nothing; a null list is treated as empty and yields Ok.
        /// </summary>
        public static void MandatoryFieldsPresent(IRecord record, List<uint> mandatory_field_numbers)
        {
            if (record == null)
            {
                return;
            }

            string testName = string.Format("{0}.xxx-Mandatory CondCode", record.RecordType);
            // A field counts as present only if it is non-null, has the record's own RecordType
            // and has a matching number. Missing numbers keep the order of the input list, and a
            // repeated missing number is listed twice.
            var missingFieldNumbers = mandatory_field_numbers == null ? new List<uint>() : mandatory_field_numbers.Select(mandatory => new { mandatory, mandatory1 = mandatory }).Where(g => !record.Fields.Any(fld => fld != null && fld.RecordType == record.RecordType && fld.FieldNumber == g.mandatory1)).Select(g => g.mandatory).ToList();

            if (missingFieldNumbers.Count == 0)
            {
                record.Results.Add(new Result(eLevel.L2, testName, eResult.Ok));
                return;
            }

            // Chooses the singular or plural label from the number of missing fields.
            string textToTest = missingFieldNumbers.Count > 1 ? "Fields " : "Field ";
            StringBuilder mandatoryFieldsNotPresent = new StringBuilder(string.Format("{0}", textToTest));
            foreach (uint mfn in missingFieldNumbers)
            {
                // Example: record type 14 missing fields 5 and 20 builds "Fields 14.005,14.020,";
                // the trailing comma is removed next and " Present" is appended, giving "Fields
                // 14.005,14.020 Present".
                mandatoryFieldsNotPresent.Append(string.Format("{0}.{1:000},", record.RecordType, mfn));
            }
            mandatoryFieldsNotPresent.Remove(mandatoryFieldsNotPresent.Length - 1, 1);
            mandatoryFieldsNotPresent.Append(" Present");
            record.Results.Add(new Result(eLevel.L2, testName, eResult.Error, mandatoryFieldsNotPresent.ToString()));
        }
        #endregion MandatoryFieldsPresent

        #region RecordHeaderEqLength
        /// <summary>
        /// Compares the length stated in the record's first field numbered 1, read as ASCII text,
        /// with the record's counted Length. A null record or empty field data gives a Warning and
        /// no comparison is made.
        /// </summary>
        public static Result TaggedRecordHeaderEqLength(IRecord rec)
        {
            if (rec == null)
            {
                var error_comment = string.Format("Cannot Test (Missing Record)");
                return new Result(eLevel.L2, "xx.001-Record Header", eResult.Warning, error_comment);
            }

            Field field = rec.GetFirstOccurrenceByNumber(1);
            byte[] data = field.GetData();
            // Null or empty length bytes cannot be converted, so the method returns a Warning
            // before reaching the comparison.
            if (ByteUtilities.IsNullOrEmpty(data))
            {
                var error_comment = string.Format("Cannot Test (Empty LEN Data)");
                return new Result(eLevel.L2, "xx.001-Record Header", eResult.Warning, error_comment);
            }

            uint statedLength = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.ToNumber(data);
            uint countedLength = rec.Length;
            return RecordHeaderEqLength(statedLength, countedLength, eLevel.L2, "xx.001-Record Header");
        }

        /// <summary>
        /// Same flow as the tagged version, but the length bytes are read as an unsigned binary
        /// value through ByteUtilities.UnsignedValue rather than as ASCII text.
        /// </summary>
        public static Result BinaryRecordHeaderEqLength(IRecord rec)
        {
            if (rec == null)
            {
                var error_comment = string.Format("Cannot Test (Missing Record)");
                return new Result(eLevel.L2, "xx.001-Record Header", eResult.Warning, error_comment);
            }

            Field field = rec.GetFirstOccurrenceByNumber(1);
            byte[] data = field.GetData();
            if (ByteUtilities.IsNullOrEmpty(data))
            {
                var error_comment = string.Format("Cannot Test (Empty LEN Data)");
                return new Result(eLevel.L2, "xx.001-Record Header", eResult.Warning, error_comment);
            }

            uint statedLength = ByteUtilities.UnsignedValue(data);
            uint countedLength = rec.Length;

            return RecordHeaderEqLength(statedLength, countedLength, eLevel.L2);
        }

        /// <summary>
        /// A mismatch is reported as a Warning, not an Error. Example: stated 100 and counted 98
        /// gives the comment "100 Does Not Equal Record Length 98".
        /// </summary>
        public static Result RecordHeaderEqLength(uint statedLength, uint countedLength, eLevel level, string testName = "xx.001-Record Header")
        {
            if (statedLength != countedLength)
            {
                var error_comment = string.Format("{0} Does Not Equal Record Length {1}", statedLength, countedLength);
                return new Result(level, testName, eResult.Warning, error_comment);
            }
            return new Result(level, testName, eResult.Ok);
        }
        #endregion RecordHeaderEqLength

        #region FieldOccurrence
        /// <summary>
        /// Verifies that the field occurrence for the specified field number meets the stated conditions
        /// </summary>
        ///
        public static void FieldOccurrences(IRecord rec, List<uint> zeroList, List<uint> oneList, List<uint> oneOrFewerList)
        {
            // A null record adds no result at all.
            if (rec == null)
            {
                return;
            }

            string testName = string.Format("{0}.xxx-Occurrence", rec.RecordType);
            eResult result;
            // Starts true, and any field that fails in any of the three lists sets it to false.
            bool passed = true;

            // Each number in zeroList must occur exactly 0 times; numbers that fail are kept here
            // for the message.
            List<uint> allZeroFields = new List<uint>();
            if (zeroList != null)
            {
                foreach (uint fldNum in zeroList)
                {
                    // The returned Result's Results property holds the eResult outcome that is
                    // compared with Ok.
                    result = RecordLevelTests.FieldOccurrenceEquals(rec, fldNum, 0).Results;
                    if (result != eResult.Ok)
                    {
                        allZeroFields.Add(fldNum);
                        passed = false;
                    }
                }
            }

            // Each number in oneList must occur exactly once.
            List<uint> allOneFields = new List<uint>();
            if (oneList != null)
            {
                foreach (uint fldNum in oneList)
                {
                    result = RecordLevelTests.FieldOccurrenceEquals(rec, fldNum, 1).Results;
                    if (result != eResult.Ok)
                    {
                        allOneFields.Add(fldNum);
                        passed = false;
                    }
                }
            }

            // Each number in oneOrFewerList may occur 0 or 1 times.
            List<uint> allOneOrFewerFields = new List<uint>();
            if (oneOrFewerList != null)
            {
                foreach (uint fldNum in oneOrFewerList)
                {
                    result = RecordLevelTests.FieldOccurrenceLessThanEqual(rec, fldNum, 1).Results;
                    if (result != eResult.Ok)
                    {
                        allOneOrFewerFields.Add(fldNum);
                        passed = false;
                    }
                }
            }

            // Tracks whether an earlier group has already written text, so that later groups put
            // ", " in front of their own.
            bool firstError = false;
            StringBuilder mandatoryFieldsNotPresent = new StringBuilder();

            if (allZeroFields.Count > 0)
            {
                firstError = true;
                mandatoryFieldsNotPresent.Append(allZeroFields.Count > 1 ? "Fields " : "Field ");
                foreach (uint fn in allZeroFields)
                {
                    mandatoryFieldsNotPresent.Append(string.Format("{0}.{1:000},", rec.RecordType, fn));
                }
                // Drops the comma left after the last field number. The label that follows names
                // the required count, not the count actually found.
                mandatoryFieldsNotPresent.Remove(mandatoryFieldsNotPresent.Length - 1, 1);
                mandatoryFieldsNotPresent.Append(" Occurrence Equals 0 ");
            }

            if (allOneFields.Count > 0)
            {
                if (firstError)
                {
                    mandatoryFieldsNotPresent.Append(", ");
                }
                firstError = true;
                mandatoryFieldsNotPresent.Append(allOneFields.Count > 1 ? "Fields " : "Field ");
                foreach (uint fn in allOneFields)
                {
                    mandatoryFieldsNotPresent.Append(string.Format("{0}.{1:000},", rec.RecordType, fn));
                }
                mandatoryFieldsNotPresent.Remove(mandatoryFieldsNotPresent.Length - 1, 1);
                mandatoryFieldsNotPresent.Append(" Occurrence Equals 1 ");
            }

            if (allOneOrFewerFields.Count > 0)
            {
                if (firstError)
                {
                    mandatoryFieldsNotPresent.Append(", ");
                }
                // firstError is not set here because no group follows this one.
                mandatoryFieldsNotPresent.Append(allOneOrFewerFields.Count > 1 ? "Fields " : "Field ");
                foreach (uint fn in allOneOrFewerFields)
                {
                    mandatoryFieldsNotPresent.Append(string.Format("{0}.{1:000},", rec.RecordType, fn));
                }
                mandatoryFieldsNotPresent.Remove(mandatoryFieldsNotPresent.Length - 1, 1);
                mandatoryFieldsNotPresent.Append(" Occurrence Less Than Or Equal To 1 ");
            }

            // Adds exactly one combined result. Example: type 10 where field 3 appears despite a
            // required 0 and field 5 appears twice gives Error with "Field 10.003 Occurrence
            // Equals 0 , Field 10.005 Occurrence Less Than Or Equal To 1 ". When everything passes
            // the message is an empty string.
            rec.Results.Add(new Result(eLevel.L2, testName, passed ? eResult.Ok : eResult.Error, mandatoryFieldsNotPresent.ToString()));
        }
        /// <summary>
        /// The less-than wrappers pass 0 as min, because only max is read for those comparisons.
        /// </summary>
        public static Result FieldOccurrenceLessThan(IRecord rec, uint fieldNumber, uint value)
        {
            return FieldOccurrence(rec, fieldNumber, 0, value, eOccurrenceType.LessThan);
        }
        public static Result FieldOccurrenceLessThanEqual(IRecord rec, uint fieldNumber, uint value)
        {
            return FieldOccurrence(rec, fieldNumber, 0, value, eOccurrenceType.LessThanEqual);
        }
        /// <summary>
        /// The equal and greater-than wrappers pass the target as min and uint.MaxValue as max,
        /// which those cases never read.
        /// </summary>
        public static Result FieldOccurrenceEquals(IRecord rec, uint fieldNumber, uint value)
        {
            return FieldOccurrence(rec, fieldNumber, value, uint.MaxValue, eOccurrenceType.Equal);
        }
        public static Result FieldOccurrenceGreaterThanEqual(IRecord rec, uint fieldNumber, uint value)
        {
            return FieldOccurrence(rec, fieldNumber, value, uint.MaxValue, eOccurrenceType.GreaterThanEqual);
        }
        public static Result FieldOccurrenceGreaterThan(IRecord rec, uint fieldNumber, uint value)
        {
            return FieldOccurrence(rec, fieldNumber, value, uint.MaxValue, eOccurrenceType.GreaterThan);
        }
        public static Result FieldOccurrenceInclusiveRange(IRecord rec, uint fieldNumber, uint min, uint max)
        {
            return FieldOccurrence(rec, fieldNumber, min, max, eOccurrenceType.Range);
        }
        /// <summary>
        /// Counts the fields that have the record's own RecordType and the given number, then
        /// applies the comparison selected by occurs.
        /// </summary>
        private static Result FieldOccurrence(IRecord rec, uint fieldNumber, uint min, uint max, eOccurrenceType occurs)
        {
            // Build the test name
            var testName = TestNameFormat(rec, fieldNumber, "Occurrence");

            // The test name is built first because TestNameFormat accepts a null record, so even
            // the missing-record Error carries a name.
            if (rec == null)
            {
                var resultComment = string.Format("Cannot Test (Missing Record)");
                return new Result(eLevel.L2, testName, eResult.Error, resultComment);
            }

            // Get a an occurrence count for the fields of interest
            uint count = (uint)rec.Fields.Count(fld => fld.RecordType == rec.RecordType && fld.FieldNumber == fieldNumber);

            // See if the count meets the test conditions
            switch (occurs)
            {
                // Each case reads only the bound it needs: max for the less-than cases, min for
                // equal and greater-than, and both for Range.
                case eOccurrenceType.LessThan:
                    return AssertTest.LessThan(eLevel.L2, testName, count, max);
                case eOccurrenceType.LessThanEqual:
                    return AssertTest.LessThanEqual(eLevel.L2, testName, count, max);
                case eOccurrenceType.Equal:
                    return AssertTest.Equal(eLevel.L2, testName, count, min);
                case eOccurrenceType.GreaterThanEqual:
                    return AssertTest.GreaterThanEqual(eLevel.L2, testName, count, min);
                case eOccurrenceType.GreaterThan:
                    return AssertTest.GreaterThan(eLevel.L2, testName, count, min);
                case eOccurrenceType.Range:
                    return AssertTest.InclusiveRange(eLevel.L2, testName, count, min, max);
                // An eOccurrenceType value other than the six handled gives null, not a Result.
                default:
                    return null;
            }
        }
        #endregion FieldOccurrence

        #region ValidFieldNumber
        /// <summary>
        /// Gives a Warning when the field is null or carries a different number, and Ok otherwise.
        /// </summary>
        public static Result TaggedFieldsValidNumber(Field field, uint fldNum, string testName = "Valid Field Number")
        {
            if ((field == null) || (field.FieldNumber != fldNum))
            {
                var resultComment = string.Format("Field Number Must Equal {0}.", fldNum);
                return new Result(eLevel.L2, testName, eResult.Warning, resultComment);
            }
            return new Result(eLevel.L2, testName, eResult.Ok);
        }

        /// <summary>
        /// Checks that the given field is number 1, under the test name "xx.001-First".
        /// </summary>
        public static Result Field001First(Field fld)
        {
            return TaggedFieldsValidNumber(fld, 1, "xx.001-First");
        }

        /// <summary>
        /// Checks that the given field is number 2, under the test name "xx.002-Second".
        /// </summary>
        public static Result Field002Second(Field fld)
        {
            return TaggedFieldsValidNumber(fld, 2, "xx.002-Second");
        }
        #endregion ValidFieldNumber

        #region Field002_FieldExists
        /// <summary>
        /// Examine the specified record to determine if a field number 2 is present.
        /// The first use of this test will be to ensure that Type 1 and Type 2 records
        /// cannot exist in the same file.
        /// </summary>
        /// <param name="record">The record.</param>
        /// <returns>Result.</returns>
        public static Result Field002Exists(IRecord record)
        {
            // Return if null
            if (record == null)
            {
                // Unlike the other checks, a null record gives a null Result, so callers must
                // handle null before using it.
                return null;
            }

            // Test for existence of field 2 by number
            return ((Record)record).FieldByNumberExists(2, eResult.Warning, "xx.002-Exists");
        }

        #endregion

        #region CommonFieldNotPresent
        /// <summary>
        /// Matches on FieldNumber alone, ignoring RecordType, and gives Error as soon as any field
        /// in the list has that number.
        /// </summary>
        public static Result CommonFieldNotPresent(List<Field> Fields, uint fldNum, string testName)
        {
            if (Fields.Any(fld => fld.FieldNumber == fldNum))
            {
                var resultComment = string.Format("Field {0} cannot appear in this Record Type.", fldNum);
                return new Result(eLevel.L2, testName, eResult.Error, resultComment);
            }
            return new Result(eLevel.L2, testName, eResult.Ok);
        }
        #endregion CommonFieldNotPresent

        #region ConditionalFieldIff
        /// <summary>
        /// Requires the two fields to be either both present or both absent, judged by the first
        /// occurrence of each number.
        /// </summary>
        public static void ConditionalFieldIff(IRecord rec, uint fld1Num, uint fld2Num)
        {
            if (rec == null)
            {
                return;
            }

            string testName = string.Format("{0}.{1:000}-CondCode Dependent", rec.RecordType, fld1Num);

            Field fld1 = rec.GetFirstOccurrenceByNumber(fld1Num);
            Field fld2 = rec.GetFirstOccurrenceByNumber(fld2Num);

            bool fld1present = (fld1 != null);
            bool fld2present = (fld2 != null);

            // Both fields absent satisfies the rule, and no result is recorded.
            if (!fld1present && !fld2present)
            {
                return;
            }

            // Reaching this point means at least one field is present, so the test passes only if
            // both are. The failure text is attached to the result even when it is Ok.
            bool pass = fld1present && fld2present;

            // Failure Message
            var error_comment = string.Format("Field {0}.{1:000} Present If And Only If Field {0}.{2:000} Present", rec.RecordType, fld1Num, fld2Num);

            // Record the result
            rec.Results.Add(new Result(eLevel.L2, testName, pass ? eResult.Ok : eResult.Error, error_comment));
        }

        #endregion ConditionalFieldIff

        #region FormatTestName
        /// <summary>
        /// The &amp;&amp; binds tighter than ||, so only a null record, or a record type of 0
        /// together with field number 0, gives the bare description. Example: type 9, field 12,
        /// "Occurrence" gives "9.012-Occurrence".
        /// </summary>
        private static string TestNameFormat(IRecord rec, uint fldNum, string description)
        {
            if (rec == null || rec.RecordType == 0 && fldNum == 0)
            {
                return string.Format("{0}", description);
            }
            return string.Format("{0}.{1:000}-{2}", rec.RecordType, fldNum, description);
        }
        #endregion FormatTestName

        #region RecNotNullOrEmpty
        /// <summary>
        /// True only when the record is non-null and has at least one field.
        /// </summary>
        public static bool RecNotNullOrEmpty(IRecord rec)
        {
            return ((rec != null && rec.Fields.Count() != 0) ? true : false);
        }
        #endregion RecNotNullOrEmpty
    }
}
