/*
 * Tests whether a value falls between a stored minimum and maximum, with each end independently
 * inclusive or exclusive, and builds the wording for that test. The constructor stores both bound
 * strings and the two exclusion flags. GetResult parses the value and both bounds as the requested
 * numeric type, and a value passes only if the upper and lower comparisons both hold. The same two
 * flags drive Description, the readable range text from ConstraintValue, and the comparisons.
 * Changing how the flags are handled in one of these places without the others makes the messages
 * disagree with the results. String values are not handled and fall to the default case.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions
    .ValueConstraints.ValueTests
{
    public class InclusiveRange : ValueTest
    {
        /// <summary>
        /// Bounds are kept as text and parsed on every GetResult call under whatever value type is
        /// passed in, so one instance can serve several numeric kinds.
        /// </summary>
        private string MinConstraintValue { get; set; }

        private string MaxConstraintValue { get; set; }

        /// <summary>
        /// When set, a value equal to the minimum fails; otherwise equality with the minimum
        /// passes. The upper flag works the same way for the maximum.
        /// </summary>
        private readonly bool _excludeLower;

        private readonly bool _excludeUpper;

        /// <summary>
        /// Public template with two slots, {0} and {1}; nothing in this class fills it.
        /// </summary>
        public string ExpectedValueInvalidTypeMessage
        {
            get { return "Expected value range ({0}) is not a range of valid {1} types."; }
        }

        public InclusiveRange(string minConstraint, string maxConstraint, bool excludeLower = false,
                              bool excludeUpper = false)
        {
            MinConstraintValue = minConstraint;
            MaxConstraintValue = maxConstraint;
            _excludeLower = excludeLower;
            _excludeUpper = excludeUpper;
        }

        /// <summary>
        /// Neither flag gives "Inclusive Range" and both give "Exclusive Range". Only the upper
        /// flag gives the exclusive-upper text, and only the lower flag the exclusive-lower text.
        /// </summary>
        public override string Description
        {
            get
            {
                return _excludeLower || _excludeUpper
                    ? _excludeUpper
                          ? _excludeLower ? "Exclusive Range" : "Inclusive Range with Exclusive Upper Bound"
                          : "Inclusive Range with Exclusive Lower Bound"
                    : "Inclusive Range";
            }
        }

        /// <summary>
        /// Description appears twice, the second time lowercased. For example: "Inclusive Range
        /// Test: Is the ... present ({0}) within the inclusive range ({2}) of{1}values?".
        /// </summary>
        public override string TestResultMessage
        {
            get
            {
                return Description + " Test: Is the " + ValueDescription + " present ({0}) within the " + Description.ToLower() +
                       " ({2}) of{1}values?";
            }
        }

        protected override string PassCondition
        {
            get
            {
                return "the " + ValueDescription + " of ({0}) is within the " + Description.ToLower() +
                       " ({2}) of{1}values";
            }
        }

        /// <summary>
        /// Returns readable range text rather than a single value and ignores vt. For example, min
        /// "1" and max "10" with only excludeUpper set give "greater than or equal to 1 and less
        /// than 10".
        /// </summary>
        public override string ConstraintValue(
            eValueType vt)
        {
            return _excludeLower || _excludeUpper
                ? _excludeUpper
                      ? _excludeLower
                            ? string.Format("greater than {0} and less than {1}", MinConstraintValue, MaxConstraintValue)
                            : string.Format("greater than or equal to {0} and less than {1}", MinConstraintValue,
                                            MaxConstraintValue)
                      : string.Format("greater than {0} and less than or equal to {1}", MinConstraintValue,
                                      MaxConstraintValue)
                : string.Format("{0} to {1}", MinConstraintValue, MaxConstraintValue);
        }

        /// <summary>
        /// Returns false only for unhandled value types. constraintValueParsed ends up true only if
        /// both bounds parse, because the second parse result is ANDed into the first.
        /// </summary>
        protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed,
                                          out bool constraintValueParsed, out eResult result)
        {
            bool testValueTypeValid;
            switch (valueType)
            {
                case eValueType.Integer:
                    testValueTypeValid = true;

                    long testValueAsInt;
                    testValueParsed = long.TryParse(testValue, out testValueAsInt);
                    long minConstraintValueAsInt;
                    constraintValueParsed = long.TryParse(MinConstraintValue, out minConstraintValueAsInt);
                    long maxConstraintValueAsInt;
                    // The &= keeps a failed minimum from being overwritten by a successful parse
                    // of the maximum; the maximum is still parsed either way.
                    constraintValueParsed &= long.TryParse(MaxConstraintValue, out maxConstraintValueAsInt);

                    // Both bound checks must hold. With min 1, max 10 and excludeUpper set, value
                    // 10 fails because 10 < 10 is false, while value 1 passes because 1 < 10 and 1
                    // >= 1.
                    result = (_excludeUpper
                                  ? testValueAsInt < maxConstraintValueAsInt
                                  : testValueAsInt <= maxConstraintValueAsInt) &&
                             (_excludeLower
                                  ? testValueAsInt > minConstraintValueAsInt
                                  : testValueAsInt >= minConstraintValueAsInt)
                                 ? eResult.PASS
                                 : eResult.FAIL;
                    break;
                // Both integer kinds parse as ulong, so a negative value or bound does not parse.
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    testValueTypeValid = true;

                    ulong testValueAsUInt;
                    testValueParsed = ulong.TryParse(testValue, out testValueAsUInt);
                    ulong minConstraintValueAsUInt;
                    constraintValueParsed = ulong.TryParse(MinConstraintValue, out minConstraintValueAsUInt);
                    ulong maxConstraintValueAsUInt;
                    constraintValueParsed &= ulong.TryParse(MaxConstraintValue, out maxConstraintValueAsUInt);

                    result = (_excludeUpper
                                  ? testValueAsUInt < maxConstraintValueAsUInt
                                  : testValueAsUInt <= maxConstraintValueAsUInt) &&
                             (_excludeLower
                                  ? testValueAsUInt > minConstraintValueAsUInt
                                  : testValueAsUInt >= minConstraintValueAsUInt)
                                 ? eResult.PASS
                                 : eResult.FAIL;
                    break;
                case eValueType.Decimal:
                    testValueTypeValid = true;

                    double testValueAsDouble;
                    // Parsing uses the current culture's number format, and bounds are compared
                    // exactly, so only the exclusion flags decide a value equal to a bound.
                    testValueParsed = double.TryParse(testValue, out testValueAsDouble);
                    double minConstraintValueAsDouble;
                    constraintValueParsed = double.TryParse(MinConstraintValue, out minConstraintValueAsDouble);
                    double maxConstraintValueAsDouble;
                    constraintValueParsed &= double.TryParse(MaxConstraintValue, out maxConstraintValueAsDouble);

                    result = (_excludeUpper
                                  ? testValueAsDouble < maxConstraintValueAsDouble
                                  : testValueAsDouble <= maxConstraintValueAsDouble) &&
                             (_excludeLower
                                  ? testValueAsDouble > minConstraintValueAsDouble
                                  : testValueAsDouble >= minConstraintValueAsDouble)
                                 ? eResult.PASS
                                 : eResult.FAIL;
                    break;
                case eValueType.Hexadecimal:
                    testValueTypeValid = true;

                    // Both bounds are parsed before the test value. In this branch, a parse
                    // failure in any of the three strings forces FAIL before any comparison is
                    // made.
                    uint minConstraintValueAsUInt32;
                    constraintValueParsed = Ascii.AsciiEncodedHexStringToUint(MinConstraintValue,
                                                                                out minConstraintValueAsUInt32);
                    uint maxConstraintValueAsUInt32;
                    constraintValueParsed &= Ascii.AsciiEncodedHexStringToUint(MaxConstraintValue,
                                                                                out maxConstraintValueAsUInt32);

                    uint testValueAsUInt32;
                    testValueParsed = Ascii.AsciiEncodedHexStringToUint(testValue, out testValueAsUInt32);

                    if (!testValueParsed || !constraintValueParsed)
                    {
                        result = eResult.FAIL;
                    }
                    else result = (_excludeUpper
                                       ? testValueAsUInt32 < maxConstraintValueAsUInt32
                                       : testValueAsUInt32 <= maxConstraintValueAsUInt32) &&
                                  (_excludeLower
                                       ? testValueAsUInt32 > minConstraintValueAsUInt32
                                       : testValueAsUInt32 >= minConstraintValueAsUInt32)
                                      ? eResult.PASS
                                      : eResult.FAIL;
                    break;
                // Covers eValueType.String and any other kind, which are reported as an invalid
                // type with FAIL.
                default:
                    testValueTypeValid = false;
                    testValueParsed = false;
                    constraintValueParsed = false;
                    result = eResult.FAIL;
                    break;
            }
            return testValueTypeValid;
        }
    }
}
