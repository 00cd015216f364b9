/*
 * Checks whether a value lies above a stored lower bound, or at or above it when the or-equal flag
 * is set, and supplies the text that describes the check. The constructor fixes the bound and the
 * flag. GetResult parses the tested value and the bound as the requested numeric type, compares
 * them, and reports the parse status of each string, the PASS/FAIL outcome, and whether the type
 * is handled. String values are not ordered here; they fall to the default case. Description,
 * TestResultMessage and PassCondition choose their wording from the same flag that drives the
 * comparison.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions
    .ValueConstraints.ValueTests
{
    public class GreaterThan : ValueTest
    {
        /// <summary>
        /// Chooses &gt;= instead of &gt; in every numeric case. For example, value 10 against bound
        /// 10 gives FAIL when this is false and PASS when it is true.
        /// </summary>
        private bool OrEqual { get; set; }

        private string Constraint { get; set; }

        public GreaterThan(string constraintValue, bool orEqual = false)
        {
            Constraint = constraintValue;
            OrEqual = orEqual;
        }

        public override string Description
        {
            get { return OrEqual ? "Greater Than or Equal To" : "Greater Than"; }
        }
        
        /// <summary>
        /// The slots {0}, {1} and {2} are filled elsewhere; {1} has no spaces around it in either
        /// template, so the inserted text must supply them.
        /// </summary>
        public override string TestResultMessage
        {
            get
            {
                return OrEqual
                           ? Description + " Test: Is the " + ValueDescription +
                             " present ({0}) greater than or equal to the minimum{1}value ({2})?"
                           : Description + " Test: Is the " + ValueDescription +
                             " present ({0}) greater than the minimum{1}value ({2})?";
            }
        }

        protected override string PassCondition
        {
            get
            {
                return OrEqual
                           ? "the " + ValueDescription + " of ({0}) is greater than or equal to the minimum{1}value ({2})"
                           : "the " + ValueDescription + " of ({0}) is greater than the minimum{1}value ({2})";
            }
        }

        /// <summary>
        /// Returns the bound text unchanged, whatever the value type.
        /// </summary>
        public override string ConstraintValue(eValueType vt)
        {
            return Constraint;
        }

        /// <summary>
        /// Returns true for the four numeric kinds handled below and false otherwise. The two parse
        /// flags report each string separately, so the caller can tell which side could not be
        /// read.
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
                    long constraintValueAsInt;
                    constraintValueParsed = long.TryParse(ConstraintValue(valueType), out constraintValueAsInt);

                    // Equality-or-greater is written out instead of >=; for long values the two
                    // forms give the same answer.
                    result = OrEqual
                                 ? testValueAsInt.Equals(constraintValueAsInt) || testValueAsInt > constraintValueAsInt
                                       ? eResult.PASS
                                       : eResult.FAIL
                                 : testValueAsInt > constraintValueAsInt ? eResult.PASS : eResult.FAIL;
                    break;
                // Positive and non-negative integers both parse as ulong, so a leading minus sign
                // makes parsing fail, while "0" parses under either kind.
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    testValueTypeValid = true;

                    ulong testValueAsUInt;
                    testValueParsed = ulong.TryParse(testValue, out testValueAsUInt);
                    ulong constraintValueAsUInt;
                    constraintValueParsed = ulong.TryParse(ConstraintValue(valueType), out constraintValueAsUInt);

                    result = OrEqual
                                 ? testValueAsUInt.Equals(constraintValueAsUInt) ||
                                   testValueAsUInt > constraintValueAsUInt
                                       ? eResult.PASS
                                       : eResult.FAIL
                                 : testValueAsUInt > constraintValueAsUInt ? eResult.PASS : eResult.FAIL;
                    break;
                case eValueType.Decimal:
                    testValueTypeValid = true;

                    double testValueAsDouble;
                    // Parsing follows the current culture's number format, and the comparison is
                    // made exactly on the parsed doubles.
                    testValueParsed = double.TryParse(testValue, out testValueAsDouble);
                    double constraintValueAsDouble;
                    constraintValueParsed = double.TryParse(ConstraintValue(valueType), out constraintValueAsDouble);

                    result = OrEqual
                                 ? testValueAsDouble.Equals(constraintValueAsDouble) ||
                                   testValueAsDouble > constraintValueAsDouble
                                       ? eResult.PASS
                                       : eResult.FAIL
                                 : testValueAsDouble > constraintValueAsDouble ? eResult.PASS : eResult.FAIL;
                    break;
                case eValueType.Hexadecimal:
                    testValueTypeValid = true;

                    // The bound is parsed before the test value. Only when both hex strings parse
                    // is the comparison made; otherwise the result is FAIL whatever the flag.
                    uint constraintValueAsUInt32;
                    constraintValueParsed = Ascii.AsciiEncodedHexStringToUint(ConstraintValue(valueType), out constraintValueAsUInt32);

                    uint testValueAsUInt32;
                    testValueParsed = Ascii.AsciiEncodedHexStringToUint(testValue, out testValueAsUInt32);

                    if (!testValueParsed || !constraintValueParsed)
                    {
                        result = eResult.FAIL;
                    }
                    else result = OrEqual
                                      ? testValueAsUInt32.Equals(constraintValueAsUInt32) ||
                                        testValueAsUInt32 > constraintValueAsUInt32
                                            ? eResult.PASS
                                            : eResult.FAIL
                                      : testValueAsUInt32 > constraintValueAsUInt32 ? eResult.PASS : eResult.FAIL;
                    break;
                // Also catches eValueType.String, which this test does not order. It is reported
                // as an invalid type, with both parse flags false.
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
