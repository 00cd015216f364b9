/*
 * Checks that every item of a separator-delimited test string is less than, or with OrEqual less
 * than or equal to, a single constraint value. The constraint comes either as a literal string or
 * as the value string of another described item, and then the messages name that item's
 * ValueDescriptions title. GetResult splits the test string, then parses the items and the
 * constraint by value type: long, ulong, hex uint, or double for Decimal and for wide parsing.
 * Items that fail to parse are flagged through testValueParsed and still compared as zero, except
 * in the hex case.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
    public class ListLessThan : ValueTest
    {
        /// <summary>
        /// Set only by the second constructor; when null, ConstraintDescriptor falls back to the
        /// plain word "value".
        /// </summary>
        readonly ValueDescriptions _constraintVd;
        readonly char _listSeparator;

        public ListLessThan(string constraintValue, bool orEqual = false, char listSeparator = '|')
        {
            Constraint = constraintValue;
            OrEqual = orEqual;
            _listSeparator = listSeparator;
        }

        /// <summary>
        /// The constraint string is taken once here from constraintVc, so later changes to that
        /// item are not seen; a null constraintVc leaves Constraint null, which every TryParse
        /// below rejects.
        /// </summary>
        public ListLessThan(IHasValueDescription constraintVc, ValueDescriptions constraintVd, bool orEqual = false, char listSeparator = '|')
        {
            _constraintVd = constraintVd;
            Constraint = constraintVc == null ? null : constraintVc.GetValueString(false);
            OrEqual = orEqual;
            _listSeparator = listSeparator;
        }

        public override string Description
        {
            get { return OrEqual ? "Less Than or Equal To" : "Less Than"; }
        }

        public override string PassCondition
        {
            // The {1} slot is glued between "the" and the descriptor with no spaces, so whatever
            // fills it supplies its own spacing.
            get { return "each list " + ValueDescription + " present in ({0}) is " + Description.ToLower() + " the{1}" + ConstraintDescriptor + " ({2})"; }
        }

        public override string TestResultMessage
        {
            get { return Description + " Test: Is each " + ValueDescription + " present in the list ({0}) " + Description.ToLower() + " the{1}" + ConstraintDescriptor + " ({2})?"; }
        }

        public override string TestResultMessageShort
        {
            get { return "Each " + ValueDescription + " in ({0}) " + Description.ToLower() + " the{1}" + ConstraintDescriptor + " ({2})"; }
        }

        public string ExpectedValueInvalidTypeMessage
        {
            get { return "Expected value ({0}) is not a valid {1} type."; }
        }

        string Constraint { get; set; }

        string ConstraintDescriptor
        {
            get
            {
                // With a description set, this reads for example "value in " followed by that
                // description's TestTitle().
                return _constraintVd == null ? "value" : string.Format("value in {0}", _constraintVd.TestTitle());
            }
        }

        bool OrEqual { get; set; }

        public override string ConstraintValue(eValueType vt)
        {
            // Returns the raw constraint for every value type; GetResult also reads the constraint
            // through here.
            return Constraint;
        }

        /// <summary>
        /// Returns whether the value type is handled. result can be Error both for an item at or
        /// above the constraint and for parse failures, so callers must also check the two parse
        /// flags.
        /// </summary>
        protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result, bool parseDataWide = false)
        {
            bool dataTypeValid;
            var valueList = PELSALIO.Library.StringFormats.CsvFormat.GetListFromString(testValue, _listSeparator, true);
            if (parseDataWide && CanParseWide.Contains(valueType))
            {
                // Wide parsing treats every type in CanParseWide as a double and always reports
                // the data type as valid.
                ParseDataWide(valueType, out testValueParsed, out constraintValueParsed, out result, valueList);
                return true;
            }
            switch (valueType)
            {
                case eValueType.Integer:
                    dataTypeValid = true;
                    var testValuesInt = new long[valueList.Count];
                    var constraintValueInt = 0L;
                    testValueParsed = true;
                    for (var i = 0; i < valueList.Count; i++)
                    {
                        // A failed parse leaves that slot at 0 and it is still compared, so "abc"
                        // against constraint "5" counts as passing while testValueParsed is false.
                        if (!long.TryParse(valueList[i], out testValuesInt[i]))
                        {
                            testValueParsed = false;
                        }
                    }
                    constraintValueParsed = long.TryParse(ConstraintValue(valueType), out constraintValueInt);
                    // Example: items "2|5", constraint "5": with OrEqual, 5 <= 5 holds and the
                    // result is Ok; without it, 5 < 5 fails and the result is Error. An empty list
                    // passes, because All is true on an empty sequence.
                    result = OrEqual ? testValuesInt.ToList().All(x => x <= constraintValueInt) ? eResult.Ok : eResult.Error : testValuesInt.ToList().All(x => x < constraintValueInt) ? eResult.Ok : eResult.Error;
                    break;
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    dataTypeValid = true;
                    var testValuesUInt = new ulong[valueList.Count];
                    var constraintValueUInt = 0UL;
                    testValueParsed = true;
                    for (var i = 0; i < valueList.Count; i++)
                    {
                        // ulong parsing rejects a leading minus sign, so a negative item counts as
                        // unparsed.
                        if (!ulong.TryParse(valueList[i], out testValuesUInt[i]))
                        {
                            testValueParsed = false;
                        }
                    }
                    constraintValueParsed = ulong.TryParse(ConstraintValue(valueType), out constraintValueUInt);
                    result = OrEqual ? testValuesUInt.ToList().All(x => x <= constraintValueUInt) ? eResult.Ok : eResult.Error : testValuesUInt.ToList().All(x => x < constraintValueUInt) ? eResult.Ok : eResult.Error;
                    break;
                case eValueType.Decimal:
                    dataTypeValid = true;
                    // Decimal uses the same invariant-culture double path as wide parsing.
                    ParseDataWide(valueType, out testValueParsed, out constraintValueParsed, out result, valueList);
                    break;
                case eValueType.Hexadecimal:
                    dataTypeValid = true;
                    var testValuesHexUint = new uint[valueList.Count];
                    uint constraintValueUInt32;
                    testValueParsed = true;
                    for (var i = 0; i < valueList.Count; i++)
                    {
                        // The loop stops at the first item that fails hex decoding; later slots
                        // stay 0.
                        testValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(valueList[i], out testValuesHexUint[i]);
                        if (!testValueParsed)
                        {
                            result = eResult.Error;
                            break;
                        }
                    }
                    constraintValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(ConstraintValue(valueType), out constraintValueUInt32);
                    // A hex parse failure on any item or on the constraint forces Error before any
                    // comparison.
                    if (!testValueParsed || !constraintValueParsed)
                        result = eResult.Error;
                    else
                        result = OrEqual ? testValuesHexUint.ToList().All(x => x <= constraintValueUInt32) ? eResult.Ok : eResult.Error : testValuesHexUint.ToList().All(x => x < constraintValueUInt32) ? eResult.Ok : eResult.Error;
                    break;
                default:
                    // Unhandled value types report nothing parsed and fail.
                    dataTypeValid = false;
                    testValueParsed = false;
                    constraintValueParsed = false;
                    result = eResult.Error;
                    break;
            }
            return dataTypeValid;
        }

        /// <summary>
        /// Parses with the invariant culture and allows thousands separators, so "1,000.5" is read
        /// as 1000.5 whatever the machine's culture; the value type is only passed through to
        /// ConstraintValue.
        /// </summary>
        void ParseDataWide(eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result, List<string> valueSet)
        {
            var testValuesDouble = new double[valueSet.Count];
            testValueParsed = true;
            for (var i = 0; i < valueSet.Count; i++)
            {
                if (!double.TryParse(valueSet[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out testValuesDouble[i]))
                {
                    testValueParsed = false;
                }
            }
            double constraintValueDouble;
            constraintValueParsed = double.TryParse(ConstraintValue(valueType), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out constraintValueDouble);
            // A constraint that fails to parse is compared as 0.0; the result is still set, and
            // only constraintValueParsed shows the failure.
            result = OrEqual ? testValuesDouble.ToList().All(x => x <= constraintValueDouble) ? eResult.Ok : eResult.Error : testValuesDouble.ToList().All(x => x < constraintValueDouble) ? eResult.Ok : eResult.Error;
        }
    }
}
