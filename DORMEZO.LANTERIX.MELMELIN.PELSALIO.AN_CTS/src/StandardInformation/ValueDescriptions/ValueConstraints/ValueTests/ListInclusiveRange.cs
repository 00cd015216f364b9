/*
 * Checks that every item of a separated list lies between a minimum and a maximum held as strings,
 * with each bound inclusive unless its exclude flag is set. GetResult splits the test value on the
 * separator. It then parses the items and both bounds as the type named by eValueType (long,
 * ulong, double or hexadecimal uint) and compares each item against the bounds. The same two flags
 * drive Description, which feeds TestResultMessage and PassCondition, and ConstraintValue, so the
 * wording matches the comparison used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests
{
    internal class ListInclusiveRange : ValueTest
    {
        /// <summary>
        /// When true the lower bound is strict (&gt;), otherwise &gt;=; _excludeUpper does the same
        /// for the upper bound with &lt; and &lt;=.
        /// </summary>
        private readonly bool _excludeLower;
        private readonly bool _excludeUpper;
        /// <summary>
        /// Character used to split the test value into items; '|' unless the constructor is given
        /// another.
        /// </summary>
        private readonly char _listSeparator;

        public ListInclusiveRange(string minConstraint, string maxConstraint, bool excludeLower = false,
            bool excludeUpper = false, char listSeparator = '|')
        {
            MinConstraintValue = minConstraint;
            MaxConstraintValue = maxConstraint;
            _excludeLower = excludeLower;
            _excludeUpper = excludeUpper;
            _listSeparator = listSeparator;
        }

        private string MinConstraintValue { get; set; }
        private string MaxConstraintValue { get; set; }

        public string ExpectedValueInvalidTypeMessage { get { return "Expected value range ({0}) is not a range of valid {1} types."; } }

        public override string Description
        {
            get
            {
                // Four cases: neither flag gives Inclusive Range, both give Exclusive Range, and a
                // single flag names which bound is exclusive.
                if (!_excludeLower && !_excludeUpper)
                    return "Inclusive Range";
                if (_excludeUpper)
                {
                    return _excludeLower ? "Exclusive Range" : "Inclusive Range with Exclusive Upper Bound";
                }
                return "Inclusive Range with Exclusive Lower Bound";
            }
        }

        public override string TestResultMessage
        {
            get
            {
                // The lowercased Description fills the sentence, so a range built with only
                // excludeUpper reads "...within the inclusive range with exclusive upper bound
                // ({2})..."; {0}, {1} and {2} stay as format placeholders.
                return Description + " Test: Is each " + ValueDescription + " present ({0}) within the " +
                       Description.ToLower() + " ({2}) of{1}values?";
            }
        }

        protected override string PassCondition
        {
            get
            {
                return "each " + ValueDescription + " of ({0}) is within the " + Description.ToLower() + " ({2}) of{1}values";
            }
        }

        /// <summary>
        /// Spells the bounds out in words; the value type is not used. With min "1", max "5" and
        /// only excludeUpper set, the result is "greater than or equal to 1 and less than 5".
        /// </summary>
        public override string ConstraintValue(eValueType vt)
        {
            if (!_excludeLower && !_excludeUpper)
                return string.Format("{0} to {1}", MinConstraintValue, MaxConstraintValue);
            if (_excludeUpper)
                return _excludeLower
                           ? string.Format("greater than {0} and less than {1}", MinConstraintValue,
                                           MaxConstraintValue)
                           : string.Format("greater than or equal to {0} and less than {1}", MinConstraintValue,
                                           MaxConstraintValue);

            return string.Format("greater than {0} and less than or equal to {1}", MinConstraintValue,
                                 MaxConstraintValue);
        }

        protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed,
            out bool constraintValueParsed, out eResult result)
        {
            bool isValueTypeValid;
            bool mincheck;
            bool maxcheck;
            // In the Integer, unsigned and Decimal cases one bad item clears testValueParsed while
            // the loop still parses the remaining items.
            List<string> testValues = CsvFormat.GetListFromString(testValue, _listSeparator, true);
            switch (valueType)
            {
                case eValueType.Integer:
                    isValueTypeValid = true;
                    var testInts = new long[testValues.Count];
                    testValueParsed = true;
                    for (int i = 0; i < testValues.Count; i++)
                        if (!long.TryParse(testValues[i], out testInts[i]))
                            testValueParsed = false;

                    long minConstraintInt;
                    long maxConstraintInt;
                    // Both bounds are parsed as the same type as the items; mincheck and maxcheck
                    // later combine into constraintValueParsed.
                    mincheck = long.TryParse(MinConstraintValue, out minConstraintInt);
                    maxcheck = long.TryParse(MaxConstraintValue, out maxConstraintInt);

                    // Both bound checks must hold for all items. Example: items 2|5 with min 1 and
                    // max 5 pass inclusively since 5 <= 5, but with excludeUpper 5 < 5 is false
                    // and the result is FAILURE. If the split yields no items, every All is true
                    // and the result is SUCCESS.
                    result = (_excludeUpper ? testInts.All(x => x < maxConstraintInt) : testInts.All(x => (x <= maxConstraintInt)))
                            && (_excludeLower ? testInts.All(x => x > minConstraintInt) : testInts.All(x => (x >= minConstraintInt)))
                                 ? eResult.SUCCESS
                                 : eResult.FAILURE;
                    break;

                case eValueType.PositiveInteger:
                // Both unsigned kinds share one branch and parse with ulong, so an item or bound
                // such as -1 fails to parse here.
                case eValueType.NonNegativeInteger:
                    isValueTypeValid = true;
                    var testUints = new ulong[testValues.Count];
                    testValueParsed = true;
                    for (int i = 0; i < testValues.Count; i++)
                        if (!ulong.TryParse(testValues[i], out testUints[i]))
                            testValueParsed = false;

                    ulong minConstraintUint;
                    ulong maxConstraintUint;
                    mincheck = ulong.TryParse(MinConstraintValue, out minConstraintUint);
                    maxcheck = ulong.TryParse(MaxConstraintValue, out maxConstraintUint);

                    result = (_excludeUpper ? testUints.All(x => x < maxConstraintUint) : testUints.All(x => (x <= maxConstraintUint)))
                            && (_excludeLower ? testUints.All(x => x > minConstraintUint) : testUints.All(x => (x >= minConstraintUint)))
                                 ? eResult.SUCCESS
                                 : eResult.FAILURE;
                    break;

                // Decimal items and bounds use double.TryParse, which reads numbers in the current
                // culture's format.
                case eValueType.Decimal:
                    isValueTypeValid = true;
                    var testDoubles = new double[testValues.Count];
                    testValueParsed = true;
                    for (int i = 0; i < testValues.Count; i++)
                        if (!double.TryParse(testValues[i], out testDoubles[i]))
                            testValueParsed = false;

                    double minConstraintDouble;
                    double maxConstraintDouble;
                    mincheck = double.TryParse(MinConstraintValue, out minConstraintDouble);
                    maxcheck = double.TryParse(MaxConstraintValue, out maxConstraintDouble);

                    result = (_excludeUpper ? testDoubles.All(x => x < maxConstraintDouble) : testDoubles.All(x => (x <= maxConstraintDouble)))
                            && (_excludeLower ? testDoubles.All(x => x > minConstraintDouble) : testDoubles.All(x => (x >= minConstraintDouble)))
                                 ? eResult.SUCCESS
                                 : eResult.FAILURE;
                    break;

                case eValueType.Hexadecimal:
                    isValueTypeValid = true;
                    var testHex = new uint[testValues.Count];
                    testValueParsed = true;
                    for (int i = 0; i < testValues.Count; i++)
                    {
                        // Unlike the other cases, the first item that fails hexadecimal conversion
                        // sets FAILURE and leaves the loop, so later items stay unconverted.
                        testValueParsed = Ascii.AsciiEncodedHexStringToUint(testValues[i], out testHex[i]);
                        if (!testValueParsed)
                        {
                            result = eResult.FAILURE;
                            break;
                        }
                    }

                    uint minConstraintHexUint;
                    uint maxConstraintHexUint;
                    mincheck = Ascii.AsciiEncodedHexStringToUint(MinConstraintValue, out minConstraintHexUint);
                    maxcheck = Ascii.AsciiEncodedHexStringToUint(MaxConstraintValue, out maxConstraintHexUint);

                    // The range comparison runs only when all items and both bounds converted;
                    // otherwise the result is FAILURE.
                    if (!testValueParsed || !mincheck || !maxcheck)
                        result = eResult.FAILURE;
                    else
                        result = (_excludeUpper ? testHex.All(x => x < maxConstraintHexUint) : testHex.All(x => (x <= maxConstraintHexUint)))
                            && (_excludeLower ? testHex.All(x => x > minConstraintHexUint) : testHex.All(x => (x >= minConstraintHexUint)))
                                 ? eResult.SUCCESS
                                 : eResult.FAILURE;
                    break;

                default:
                    // Any other value type is unsupported: everything is reported unparsed and the
                    // method returns false.
                    isValueTypeValid = false;
                    testValueParsed = false;
                    mincheck = maxcheck = false;
                    result = eResult.FAILURE;
                    break;
            }
            // constraintValueParsed is true only if both bounds parsed; the return value says only
            // whether the type is supported.
            constraintValueParsed = mincheck && maxcheck;
            return isValueTypeValid;
        }
    }
}
