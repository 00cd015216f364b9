/*
 * Checks whether a numeric test value falls inside any of a list of ValueRange bounds, reporting
 * pass or fail through the ValueTest overrides. The message properties supply format strings with
 * {0} to {2} placeholders, and ConstraintValue renders the ranges as a bracketed list for the {2}
 * slot. GetResult picks a parse by eValueType, turns the text into a long, ulong, uint or double,
 * and tests it against each range's Start and End through ValueTypeOperators. ParseAsDecimal
 * serves both the Decimal case and the wide-parse path.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
    ///<summary>A set of constraints to which to compare values to determine pass/fail.</summary>
    public class MemberOfMultipleRanges : ValueTest
    {
        /// <summary>
        /// Holds the list reference passed to the constructor; every check in GetResult and
        /// ParseAsDecimal scans it.
        /// </summary>
        private List<ValueRange> _constraintList;

        ///<summary>Used to evaluate the constraint.</summary>
        public MemberOfMultipleRanges(List<ValueRange> ranges)
        {
            ConstraintList = ranges;
        }


        /// <seealso cref="ValueTest.Description"/>
        public override string Description { get { return "Member Of"; } }
        /// <seealso cref="ValueTest.PassCondition"/>
        public override string PassCondition
        {
            get
            {
                return "the " + ValueDescription + " of ({0}) is a member of the expected{1}values ({2})";
            }
        }
        /// <seealso cref="ValueTest.TestResultMessage"/>
        public override string TestResultMessage
        {
            get
            {
                return Description + " Test: Is the " +
                    ValueDescription + " present ({0}) a member of the expected{1}values ({2})?";
            }
        }

        /// <seealso cref="ValueTest.TestResultMessageShort"/>
        public override string TestResultMessageShort
        {
            get
            {
                return ValueDescription + " ({0}) is in{1}values ({2})";
            }
        }

        /// <summary>The message associated with a constraint value that is of the wrong type.</summary>
        public string ExpectedValueInvalidTypeMessage
        {
            get { return "One or more expected values ({0}) is not a valid {1} type."; }
        }

        /// <summary>List of states that can match the value being tested.</summary>
        private List<ValueRange> ConstraintList { get { return _constraintList; } set { _constraintList = value; } }

        /// <seealso cref="ValueTest.ConstraintValue"/>
        public override string ConstraintValue(eValueType vt)
        {
            // Appends each range's string form followed by a separator, so ranges whose strings
            // are R1 and R2 yield "R1, R2, ".
            string csv = ConstraintList.Aggregate(string.Empty, (current, range) => current + string.Format("{0}, ", range));
            // Cuts at the last separator, dropping the trailing ", " so the example becomes "R1,
            // R2".
            csv = csv.Substring(0, csv.LastIndexOf(", ", StringComparison.CurrentCulture));
            // Brackets the list, giving "[R1, R2]" in the example.
            return string.Format("[{0}]", csv);
        }

        /// <seealso cref="ValueTest.GetResult"/>
        override protected bool GetResult
            (string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result, bool parseDataWide = false)
        {
            // Ranges hold typed bounds rather than text, so there is nothing to parse on the
            // constraint side; only the default case clears this flag.
            constraintValueParsed = true;

            // When wide parsing is requested and the type is listed in CanParseWide, the value is
            // read as a double regardless of its declared type, and the call counts as considered.
            if (parseDataWide && CanParseWide.Contains(valueType))
            {
                ParseAsDecimal(testValue, out testValueParsed, out result);
                return true;
            }

            bool considered;

            switch (valueType)
            {
                // Example: ranges 1..5 and 10..20 with test "12". long.TryParse gives 12, the
                // first range fails its Start/End checks, the second passes, so result is Ok.
                case eValueType.Integer:
                    considered = true;
                    long testInt;
                    // On failure testInt is 0 and the Any check below runs on that 0;
                    // testValueParsed carries the parse outcome separately for the caller.
                    testValueParsed = long.TryParse(testValue, out testInt);
                    // Any stops at the first range whose Start and End checks both pass; ToList
                    // copies the list before the scan.
                    result = ConstraintList.ToList().Any
                        (range => ValueTypeOperators.GreaterThanEqualTo(testInt, range.Start) && ValueTypeOperators.LessThanEqualTo(testInt, range.End))
                                     ? eResult.Ok
                                     : eResult.Error;
                    break;
                case eValueType.PositiveInteger:
                // Both unsigned kinds share the ulong parse, so text with a leading minus sign
                // fails parsing; the bounds themselves come only from the ranges.
                case eValueType.NonNegativeInteger:
                    considered = true;
                    ulong testUint;
                    testValueParsed = ulong.TryParse(testValue, out testUint);
                    result = ConstraintList.ToList().Any
                        (range => ValueTypeOperators.GreaterThanEqualTo(testUint, range.Start) && ValueTypeOperators.LessThanEqualTo(testUint, range.End))
                                     ? eResult.Ok
                                     : eResult.Error;
                    break;
                case eValueType.Decimal:
                    considered = true;
                    ParseAsDecimal(testValue, out testValueParsed, out result);
                    break;
                case eValueType.Hexadecimal:
                    considered = true;
                    uint testHexUint;
                    // Hex text is converted into a uint by the Ascii helper, then compared against
                    // the ranges the same way as decimal integers.
                    testValueParsed = Ascii.AsciiEncodedHexStringToUint(testValue, out testHexUint);
                    result = ConstraintList.ToList().Any
                        (range => ValueTypeOperators.GreaterThanEqualTo(testHexUint, range.Start) && ValueTypeOperators.LessThanEqualTo(testHexUint, range.End))
                                     ? eResult.Ok
                                     : eResult.Error;
                    break;
                // Types with no case here are reported as not considered, with both parse flags
                // false and result Error.
                default:
                    considered = false;
                    testValueParsed = false;
                    constraintValueParsed = false;
                    result = eResult.Error;
                    break;
            }
            // Tells the caller whether this test handled the value type at all, separately from
            // pass or fail.
            return considered;
        }

        private void ParseAsDecimal(string testValue, out bool testValueParsed, out eResult result)
        {
            double testDouble;
            // Invariant culture with Float and AllowThousands means "1,000.5" reads as 1000.5 and
            // "2e3" as 2000, whatever the machine's locale.
            testValueParsed = double.TryParse(testValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out testDouble);
            result = ConstraintList.ToList().Any
                (range => ValueTypeOperators.GreaterThanEqualTo(testDouble, range.Start) && ValueTypeOperators.LessThanEqualTo(testDouble, range.End))
                             ? eResult.Ok
                             : eResult.Error;
        }
    }
}
