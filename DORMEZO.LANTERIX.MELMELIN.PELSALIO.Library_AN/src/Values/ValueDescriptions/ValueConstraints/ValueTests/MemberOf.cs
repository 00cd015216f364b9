/*
 * Checks whether a single test value is, or with negate is not, one of a list of expected strings.
 * For String it compares the text directly; for numeric and hex types both the test value and
 * every list entry are parsed to the same numeric type and compared by value, so differently
 * written equal numbers match. Wide parsing and Decimal both go through ParseAsDecimal, which uses
 * the invariant culture. The negate flag is applied with XOR to the membership result and also
 * changes the wording of every message.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
    public class MemberOf : ValueTest
    {
        /// <summary>
        /// XORed with the membership result: a found value fails and a missing value passes when
        /// set.
        /// </summary>
        readonly bool _negate;

        public MemberOf(List<string> constraintSet, bool negate = false)
        {
            ConstraintList = constraintSet;
            _negate = negate;
        }

        public override string Description
        {
            get { return _negate ? "Not Member Of" : "Member Of"; }
        }

        public override string PassCondition
        {
            get { return "the " + ValueDescription + " of ({0}) is " + (_negate ? "not " : string.Empty) + "a member of the expected{1}values ({2})"; }
        }

        public override string TestResultMessage
        {
            get { return Description + " Test: Is the " + ValueDescription + " present ({0}) " + (_negate ? "not " : string.Empty) + "a member of the{1}values ({2})?"; }
        }

        public override string TestResultMessageShort
        {
            get { return ValueDescription + " ({0}) is " + (_negate ? "not " : string.Empty) + "in{1}set ({2})"; }
        }

        public string ExpectedValueInvalidTypeMessage
        {
            get { return "One or more expected values ({0}) is not a valid {1} type."; }
        }

        /// <summary>
        /// Kept by reference as passed in; each numeric test re-parses the whole list, so the cost
        /// grows with its length.
        /// </summary>
        List<string> ConstraintList { get; set; }

        public override string ConstraintValue(eValueType vt)
        {
            List<string> newList;
            var condensable = new ValueTypeStrings().GetCondensedList(ConstraintList, out newList, vt);
            // Same rendering as ListMemberOf: the condensed form is used only when
            // GetCondensedList reports success, always inside square brackets.
            return string.Format("[{0}]", PELSALIO.Library.StringFormats.CsvFormat.GetCsvFromList(condensable ? newList : ConstraintList, true));
        }

        /// <summary>
        /// Returns whether the value type is handled. The result is Ok or Error after negation, and
        /// parse failures are reported separately through the two flags.
        /// </summary>
        protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result, bool parseDataWide = false)
        {
            bool dataTypeValid;
            if (parseDataWide && CanParseWide.Contains(valueType))
            {
                ParseAsDecimal(testValue, out testValueParsed, out constraintValueParsed, out result);
                return true;
            }
            switch (valueType)
            {
                case eValueType.String:
                    dataTypeValid = true;
                    testValueParsed = constraintValueParsed = true;
                    // List<string>.Contains compares ordinally and case-sensitively, so "abc" does
                    // not match "ABC". Example: list ["a","b"] and test "b" gives true ^ false,
                    // which is Ok; with _negate set it gives Error.
                    result = ConstraintList.Contains(testValue) ^ _negate ? eResult.Ok : eResult.Error;
                    break;
                case eValueType.Integer:
                    dataTypeValid = true;
                    var constraintListInt = new long[ConstraintList.Count];
                    long testValueInt;
                    // A failed parse leaves testValueInt at 0, so it matches a list entry of "0",
                    // or an entry that itself failed to parse and also became 0.
                    testValueParsed = long.TryParse(testValue, out testValueInt);
                    constraintValueParsed = true;
                    for (var i = 0; i < ConstraintList.Count; i++)
                    {
                        if (!long.TryParse(ConstraintList[i], out constraintListInt[i]))
                        {
                            constraintValueParsed = false;
                        }
                    }
                    // Example: list ["10","0x5"] and test "10": "0x5" fails long parsing, so
                    // constraintValueParsed is false, but 10 is found and the result is Ok.
                    result = constraintListInt.Contains(testValueInt) ^ _negate ? eResult.Ok : eResult.Error;
                    break;
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    dataTypeValid = true;
                    var constraintListUInt = new ulong[ConstraintList.Count];
                    // ulong parsing rejects a leading minus sign, so "-1" leaves the value
                    // unparsed and compared as 0.
                    testValueParsed = ulong.TryParse(testValue, out ulong testValueUInt);
                    constraintValueParsed = true;
                    for (var i = 0; i < ConstraintList.Count; i++)
                    {
                        if (!ulong.TryParse(ConstraintList[i], out constraintListUInt[i]))
                        {
                            constraintValueParsed = false;
                        }
                    }
                    result = constraintListUInt.Contains(testValueUInt) ^ _negate ? eResult.Ok : eResult.Error;
                    break;
                case eValueType.Decimal:
                    dataTypeValid = true;
                    ParseAsDecimal(testValue, out testValueParsed, out constraintValueParsed, out result);
                    break;
                case eValueType.Hexadecimal:
                    dataTypeValid = true;
                    var constraintListHexUint = new uint[ConstraintList.Count];
                    uint testValueHex;
                    // Both the test value and the entries go through the same hex decoder, so they
                    // are compared as decoded uints, not as text.
                    testValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(testValue, out testValueHex);
                    constraintValueParsed = true;
                    for (var i = 0; i < ConstraintList.Count; i++)
                    {
                        if (!Library.Ascii.AsciiEncodedHexStringToUint(ConstraintList[i], out constraintListHexUint[i]))
                        {
                            constraintValueParsed = false;
                        }
                    }
                    result = constraintListHexUint.Contains(testValueHex) ^ _negate ? eResult.Ok : eResult.Error;
                    break;
                default:
                    // Unhandled value types report nothing parsed and fail, whatever _negate is.
                    dataTypeValid = false;
                    testValueParsed = false;
                    constraintValueParsed = false;
                    result = eResult.Error;
                    break;
            }
            return dataTypeValid;
        }

        /// <summary>
        /// Parses with the invariant culture and allows thousands separators, so "1,000" and
        /// "1000.0" both become 1000 and match each other.
        /// </summary>
        void ParseAsDecimal(string testValue, out bool testValueParsed, out bool constraintValueParsed, out eResult result)
        {
            var constraintListDouble = new double[ConstraintList.Count];
            testValueParsed = double.TryParse(testValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double testValueDouble);
            constraintValueParsed = true;
            for (var i = 0; i < ConstraintList.Count; i++)
            {
                if (!double.TryParse(ConstraintList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out constraintListDouble[i]))
                {
                    constraintValueParsed = false;
                }
            }
            // Membership uses exact double equality; values that differ only in their last binary
            // digit, such as a computed 0.1+0.2 written out against "0.3", do not match.
            result = constraintListDouble.Contains(testValueDouble) ^ _negate ? eResult.Ok : eResult.Error;
        }
    }
}
