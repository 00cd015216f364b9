/*
 * Passes a single value when it falls within at least one range of a list of ValueRange objects.
 * GetResult parses the value as the type named by eValueType and compares it with each range's
 * Start and End through GreaterThanEqualTo and LessThanEqualTo. ConstraintValue renders the ranges
 * as a bracketed, comma-separated list for messages. The ranges arrive already built, so for
 * supported types the constraint is reported as parsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests
{
    internal class MemberOfMultipleRanges : ValueTest
    {
        public MemberOfMultipleRanges(List<ValueRange> ranges)
        {
            ConstraintList = ranges;
        }

        private List<ValueRange> ConstraintList { get; set; }

        public string ExpectedValueInvalidTypeMessage { get { return "One or more expected values ({0}) is not a valid {1} type."; } }

        public override string Description
        {
            get { return "Member Of"; }
        }

        public override string TestResultMessage
        {
            get
            {
                return Description + " Test: Is the " + ValueDescription + " present ({0}) a member of the expected{1}values ({2})?";
            }
        }

        protected override string PassCondition
        {
            get
            {
                return "the " + ValueDescription + " of ({0}) is a member of the expected{1}values ({2})";
            }
        }

        public override string ConstraintValue(eValueType vt)
        {
            // Aggregate builds "R1, R2, ", which is wrapped as "[R1, R2, ]"; the next line cuts at
            // the last ", " and re-adds "]", giving "[R1, R2]". The list needs at least one range:
            // with none the text is "[]", LastIndexOf returns -1 and Substring throws
            // ArgumentOutOfRangeException.
            string list =
                string.Format("[{0}]",
                              (ConstraintList.Aggregate(string.Empty, (current, range) => current + string.Format("{0}, ", range))));
            return list.Substring(0, list.LastIndexOf(", ", StringComparison.CurrentCulture)) + "]";
        }

        protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result)
        {
            // Ranges need no parsing, so only the default branch clears this.
            constraintValueParsed = true;
            bool isValueTypeValid;
            switch (valueType)
            {
                case eValueType.Integer:
                    isValueTypeValid = true;
                    long testInt;
                    testValueParsed = long.TryParse(testValue, out testInt);
                    // Any stops at the first range that contains the value. The comparison runs
                    // whether or not the parse succeeded; testValueParsed carries the parse
                    // outcome separately.
                    result = ConstraintList.Any(range => testInt.GreaterThanEqualTo(range.Start) && testInt.LessThanEqualTo(range.End)) ? eResult.SUCCESS : eResult.FAILURE;
                    break;

                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    isValueTypeValid = true;
                    ulong testUint;
                    testValueParsed = ulong.TryParse(testValue, out testUint);
                    result = ConstraintList.Any(range => testUint.GreaterThanEqualTo(range.Start) && testUint.LessThanEqualTo(range.End)) ? eResult.SUCCESS : eResult.FAILURE;
                    break;

                case eValueType.Decimal:
                    isValueTypeValid = true;
                    double testDouble;
                    testValueParsed = double.TryParse(testValue, out testDouble);
                    result = ConstraintList.Any(range => testDouble.GreaterThanEqualTo(range.Start) && testDouble.LessThanEqualTo(range.End)) ? eResult.SUCCESS : eResult.FAILURE;
                    break;

                case eValueType.Hexadecimal:
                    isValueTypeValid = true;
                    uint testHexUint;
                    // Hexadecimal text is converted with Ascii.AsciiEncodedHexStringToUint and
                    // then compared like the numeric cases.
                    testValueParsed = Ascii.AsciiEncodedHexStringToUint(testValue, out testHexUint);
                    result = ConstraintList.Any(range => testHexUint.GreaterThanEqualTo(range.Start) && testHexUint.LessThanEqualTo(range.End)) ? eResult.SUCCESS : eResult.FAILURE;
                    break;

                default:
                    // Unsupported types report nothing parsed, FAILURE and a false return.
                    isValueTypeValid = false;
                    testValueParsed = false;
                    constraintValueParsed = false;
                    result = eResult.FAILURE;
                    break;
            }
            return isValueTypeValid;
        }
    }
}
