/*
 * Checks that every item of a separator-delimited test string lies between a minimum and a maximum
 * bound, where each bound can be inclusive or exclusive. The bounds are kept as raw strings and
 * parsed again on each GetResult call, as long, ulong, double or hex uint, chosen by the value
 * type. With wide parsing requested for a type in CanParseWide, the comparison is done as double
 * through ParseAsDecimal. The two exclusion flags choose the wording of Description and
 * ConstraintValue as well as the strict or non-strict comparisons.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
    public class ListInclusiveRange : ValueTest
    {
        /// <summary>
        /// When set, a flag makes its bound strict (&gt; or &lt;) instead of inclusive (&gt;= or
        /// &lt;=); the pair selects one of four wordings and one of four comparison pairs.
        /// </summary>
        readonly bool _excludeLower;
        readonly bool _excludeUpper;
        /// <summary>
        /// Splits the test string into items; the bounds themselves are never split.
        /// </summary>
        readonly char _listSeparator;

        /// <summary>
        /// Bounds are stored unparsed, so a bound that is not valid for the value type only shows
        /// up as a false constraintValueParsed when a test runs.
        /// </summary>
        public ListInclusiveRange(string minConstraint, string maxConstraint, bool excludeLower = false, bool excludeUpper = false, char listSeparator = '|')
        {
            MinConstraintValue = minConstraint;
            MaxConstraintValue = maxConstraint;

            _excludeLower = excludeLower;
            _excludeUpper = excludeUpper;

            _listSeparator = listSeparator;
        }

        public override string Description
        {
            // Nested choice on the two flags: lower only gives "Inclusive Range with Exclusive
            // Lower Bound", upper only gives "...Exclusive Upper Bound", both give "Exclusive
            // Range", neither gives "Inclusive Range".
            get { return (_excludeLower || _excludeUpper) ? _excludeUpper ? _excludeLower ? "Exclusive Range" : "Inclusive Range with Exclusive Upper Bound" : "Inclusive Range with Exclusive Lower Bound" : "Inclusive Range"; }
        }

        public override string PassCondition
        {
            // Composite format template; the {1} slot sits directly between "of" and "values" with
            // no spaces, so whatever fills it must bring its own spacing.
            get { return "each " + ValueDescription + " of ({0}) is within the " + Description.ToLower() + " ({2}) of{1}values"; }
        }

        public override string TestResultMessage
        {
            get { return Description + " Test: Is each " + ValueDescription + " present ({0}) within the " + Description.ToLower() + " ({2}) of{1}values?"; }
        }

        public override string TestResultMessageShort
        {
            get { return ValueDescription + " ({0}) is in " + Description.ToLower() + " ({2}) of{1}values"; }
        }

        public string ExpectedValueInvalidTypeMessage
        {
            get { return "Expected value range ({0}) is not a range of valid {1} types."; }
        }

        string MaxConstraintValue { get; set; }
        string MinConstraintValue { get; set; }

        public override string ConstraintValue(eValueType vt)
        {
            // Same flag order as Description; for example, min "1", max "5" with only
            // _excludeUpper set gives "greater than or equal to 1 and less than 5". The value type
            // argument is not used.
            return (_excludeLower || _excludeUpper) ? _excludeUpper ? _excludeLower ? string.Format("greater than {0} and less than {1}", MinConstraintValue, MaxConstraintValue) : string.Format("greater than or equal to {0} and less than {1}", MinConstraintValue, MaxConstraintValue) : string.Format("greater than {0} and less than or equal to {1}", MinConstraintValue, MaxConstraintValue) : string.Format("{0} to {1}", MinConstraintValue, MaxConstraintValue);
        }

        /// <summary>
        /// Returns whether the value type is one this test handles. The out flags report parsing
        /// separately from the pass or fail result, so result can be Error because an item or bound
        /// did not parse, not only because it is out of range.
        /// </summary>
        protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result, bool parseDataWide = false)
        {
            bool dataTypeValid;
            bool minConstraintParsed;
            bool maxConstraintParsed;
            var valueList = PELSALIO.Library.StringFormats.CsvFormat.GetListFromString(testValue, _listSeparator, true);
            // Wide parsing compares every item as double whatever its declared type, and this
            // branch always reports the data type as valid.
            if (parseDataWide && CanParseWide.Contains(valueType))
            {
                minConstraintParsed = ParseAsDecimal(out testValueParsed, out result, valueList, out maxConstraintParsed);
                constraintValueParsed = minConstraintParsed && maxConstraintParsed;
                return true;
            }
            switch (valueType)
            {
                case eValueType.Integer:
                    dataTypeValid = true;
                    long minConstraintInt;
                    long maxConstraintInt;
                    var testValuesLong = new long[valueList.Count];
                    testValueParsed = true;
                    for (var i = 0; i < valueList.Count; i++)
                    {
                        // An item that fails to parse stays 0 in the array and still takes part in
                        // the range check; only testValueParsed records the failure.
                        if (!long.TryParse(valueList[i], out testValuesLong[i]))
                        {
                            testValueParsed = false;
                        }
                    }
                    minConstraintParsed = long.TryParse(MinConstraintValue, out minConstraintInt);
                    maxConstraintParsed = long.TryParse(MaxConstraintValue, out maxConstraintInt);
                    // Both bounds must hold for every item. Example: items "3|7", min "1", max
                    // "7", _excludeUpper set: 7 < 7 is false, so the result is Error. An empty
                    // item list passes, because All is true on an empty sequence.
                    result = (_excludeUpper ? testValuesLong.ToList().All(x => x < maxConstraintInt) : testValuesLong.ToList().All(x => x <= maxConstraintInt)) && (_excludeLower ? testValuesLong.ToList().All(x => x > minConstraintInt) : testValuesLong.ToList().All(x => x >= minConstraintInt)) ? eResult.Ok : eResult.Error;
                    break;
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    dataTypeValid = true;
                    ulong minConstraintUint;
                    ulong maxConstraintUint;
                    var testValuesUlong = new ulong[valueList.Count];
                    testValueParsed = true;
                    for (var i = 0; i < valueList.Count; i++)
                    {
                        // ulong parsing rejects a leading minus sign, so a negative item or bound
                        // counts as unparsed here.
                        if (!ulong.TryParse(valueList[i], out testValuesUlong[i]))
                        {
                            testValueParsed = false;
                        }
                    }
                    minConstraintParsed = ulong.TryParse(MinConstraintValue, out minConstraintUint);
                    maxConstraintParsed = ulong.TryParse(MaxConstraintValue, out maxConstraintUint);
                    result = (_excludeUpper ? testValuesUlong.ToList().All(x => x < maxConstraintUint) : testValuesUlong.ToList().All(x => x <= maxConstraintUint)) && (_excludeLower ? testValuesUlong.ToList().All(x => x > minConstraintUint) : testValuesUlong.ToList().All(x => x >= minConstraintUint)) ? eResult.Ok : eResult.Error;
                    break;
                case eValueType.Decimal:
                    dataTypeValid = true;
                    // Decimal shares the double path used by wide parsing; the returned value is
                    // the minimum bound's parse flag and the maximum's comes back through the out
                    // parameter.
                    minConstraintParsed = ParseAsDecimal(out testValueParsed, out result, valueList, out maxConstraintParsed);
                    break;
                case eValueType.Hexadecimal:
                    dataTypeValid = true;
                    uint minConstraintHexUint;
                    uint maxConstraintHexUint;
                    var testValuesHexUint = new uint[valueList.Count];
                    testValueParsed = true;
                    for (var i = 0; i < valueList.Count; i++)
                    {
                        // Unlike the other types, this loop stops at the first item that fails hex
                        // decoding, and later items stay 0.
                        testValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(valueList[i], out testValuesHexUint[i]);
                        if (!testValueParsed)
                        {
                            result = eResult.Error;
                            break;
                        }
                    }
                    minConstraintParsed = Library.Ascii.AsciiEncodedHexStringToUint(MinConstraintValue, out minConstraintHexUint);
                    maxConstraintParsed = Library.Ascii.AsciiEncodedHexStringToUint(MaxConstraintValue, out maxConstraintHexUint);
                    // Any hex parse failure forces Error before the range is checked, so here a
                    // failed item can never pass by chance as a zero.
                    if (!testValueParsed || !minConstraintParsed || !maxConstraintParsed)
                        result = eResult.Error;
                    else
                        result = (_excludeUpper ? testValuesHexUint.ToList().All(x => x < maxConstraintHexUint) : testValuesHexUint.ToList().All(x => x <= maxConstraintHexUint)) && (_excludeLower ? testValuesHexUint.ToList().All(x => x > minConstraintHexUint) : testValuesHexUint.ToList().All(x => x >= minConstraintHexUint)) ? eResult.Ok : eResult.Error;
                    break;
                default:
                    // Any other value type is rejected: everything is reported unparsed and the
                    // result is Error.
                    dataTypeValid = false;
                    testValueParsed = false;
                    minConstraintParsed = maxConstraintParsed = false;
                    result = eResult.Error;
                    break;
            }
            // Both bounds must parse for the constraint to count as parsed.
            constraintValueParsed = minConstraintParsed && maxConstraintParsed;
            return dataTypeValid;
        }

        /// <summary>
        /// Parses the items and both bounds as double and sets result. It returns whether the
        /// minimum parsed and reports the maximum through maxConstraintValueParsed, which is why
        /// callers combine the two themselves.
        /// </summary>
        bool ParseAsDecimal(out bool testValueParsed, out eResult result, List<string> valueSet, out bool maxConstraintValueParsed)
        {
            double minConstraintDouble;
            double maxConstraintDouble;
            var testValuesDouble = new double[valueSet.Count];
            testValueParsed = true;
            for (var i = 0; i < valueSet.Count; i++)
            {
                // double.TryParse without a format provider uses the current culture, so decimal
                // and group separators depend on the thread's culture, unlike ListLessThan and
                // MemberOf, which use the invariant culture.
                if (!double.TryParse(valueSet[i], out testValuesDouble[i]))
                {
                    testValueParsed = false;
                }
            }
            var minConstraintParsedSuccessfully = double.TryParse(MinConstraintValue, out minConstraintDouble);
            maxConstraintValueParsed = double.TryParse(MaxConstraintValue, out maxConstraintDouble);
            // A bound that fails to parse is compared as 0.0. The result is still computed, and
            // only the returned flags reveal the failure.
            result = (_excludeUpper ? testValuesDouble.ToList().All(x => x < maxConstraintDouble) : testValuesDouble.ToList().All(x => x <= maxConstraintDouble)) && (_excludeLower ? testValuesDouble.ToList().All(x => x > minConstraintDouble) : testValuesDouble.ToList().All(x => x >= minConstraintDouble)) ? eResult.Ok : eResult.Error;
            return minConstraintParsedSuccessfully;
        }

    }
}
