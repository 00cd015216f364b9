/*
 * Checks whether a value string equals one stored constraint string, with an option to invert the
 * check, and supplies the wording that describes the check. The constructor fixes the constraint
 * and the inversion flag. GetResult parses both strings as the requested value type and compares
 * them. Through out parameters it reports whether each string parsed and the PASS/FAIL outcome,
 * and its return value says whether this test handles the value type. Description, PassCondition
 * and TestResultMessage pick their text from the same inversion flag, so the messages match the
 * way results are computed.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions
    .ValueConstraints.ValueTests
{
    public class Equals : ValueTest
    {
        /// <summary>
        /// When true, the XOR in every comparison below flips the outcome, so a match gives FAIL
        /// and a mismatch gives PASS.
        /// </summary>
        private bool Negate { get; set; }

        private string Constraint { get; set; }

        public Equals(string constraintValue, bool negate = false)
        {
            Constraint = constraintValue;
            Negate = negate;
        }

        public override string Description
        {
            get { return Negate ? "Not Equal To" : "Equal To"; }
        }

        /// <summary>
        /// Format template with slots {0}, {1} and {2}; {1} sits between "the" and "value" with no
        /// spaces, so whatever is substituted there must carry its own surrounding spaces.
        /// </summary>
        protected override string PassCondition
        {
            get
            {
                return Negate
                           ? "{0} " + ValueDescription + " is not equal to the{1}value ({2})"
                           : "{0} " + ValueDescription + " is equal to the{1}value ({2})";
            }
        }

        /// <summary>
        /// Starts with Description, so the negated form reads "Not Equal To Test: ..." and the
        /// plain form "Equal To Test: ...".
        /// </summary>
        public override string TestResultMessage
        {
            get
            {
                return Negate
                           ? Description + " Test: Is the " + ValueDescription + " present ({0}) not equal to the{1}value ({2})?"
                           : Description + " Test: Is the " + ValueDescription + " present ({0}) equal to the expected{1}value ({2})?";
            }
        }

        /// <summary>
        /// Returns the stored constraint text for every value type; the parameter plays no part
        /// here.
        /// </summary>
        public override string ConstraintValue(eValueType vt)
        {
            return Constraint;
        }

        /// <summary>
        /// Returns false only for value types outside the handled cases, and then both parse flags
        /// are false and the result is FAIL.
        /// </summary>
        protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed,
                                          out bool constraintValueParsed, out eResult result)
        {
            bool testValueTypeValid;
            switch (valueType)
            {
                case eValueType.String:
                    testValueTypeValid = true;
                    testValueParsed = constraintValueParsed = true;
                    // String.Equals(string) is ordinal and case-sensitive, and XOR binds before
                    // the conditional. For example, "abc" against "abc" with Negate true gives
                    // true ^ true = false, so FAIL.
                    result = testValue.Equals(ConstraintValue(valueType)) ^ Negate ? eResult.PASS : eResult.FAIL;
                    break;
                case eValueType.Integer:
                    testValueTypeValid = true;

                    // Signed 64-bit parsing; the two parse flags are handed back next to the
                    // result rather than feeding into it here.
                    long testValueAsInt;
                    testValueParsed = long.TryParse(testValue, out testValueAsInt);
                    long constraintValueAsInt;
                    constraintValueParsed = long.TryParse(ConstraintValue(valueType), out constraintValueAsInt);

                    result = testValueAsInt.Equals(constraintValueAsInt) ^ Negate ? eResult.PASS : eResult.FAIL;
                    break;
                // Both integer kinds share unsigned parsing, so text such as "-3" does not parse
                // under either kind.
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    testValueTypeValid = true;

                    ulong testValueAsUInt;
                    testValueParsed = ulong.TryParse(testValue, out testValueAsUInt);
                    ulong constraintValueAsUInt;
                    constraintValueParsed = ulong.TryParse(ConstraintValue(valueType), out constraintValueAsUInt);

                    result = testValueAsUInt.Equals(constraintValueAsUInt) ^ Negate ? eResult.PASS : eResult.FAIL;
                    break;
                case eValueType.Decimal:
                    testValueTypeValid = true;

                    // double.TryParse without a format provider follows the current culture's
                    // number format. The comparison is exact, so "0.10" and "0.1" are equal.
                    double testValueAsDouble;
                    testValueParsed = double.TryParse(testValue, out testValueAsDouble);
                    double constraintValueAsDouble;
                    constraintValueParsed = double.TryParse(ConstraintValue(valueType), out constraintValueAsDouble);

                    result = testValueAsDouble.Equals(constraintValueAsDouble) ^ Negate ? eResult.PASS : eResult.FAIL;
                    break;
                case eValueType.Hexadecimal:
                    testValueTypeValid = true;

                    uint constraintValueAsUInt32;
                    constraintValueParsed = Ascii.AsciiEncodedHexStringToUint(ConstraintValue(valueType), out constraintValueAsUInt32);

                    uint testValueAsUInt32;
                    testValueParsed = Ascii.AsciiEncodedHexStringToUint(testValue, out testValueAsUInt32);

                    // Here a parse failure on either side forces FAIL before Negate is applied, so
                    // even a negated test fails on unreadable hex text.
                    if (!testValueParsed || !constraintValueParsed)
                    {
                        result = eResult.FAIL;
                    }
                    else result = testValueAsUInt32.Equals(constraintValueAsUInt32) ^ Negate ? eResult.PASS : eResult.FAIL;
                    break;
                // Any value type without a case above, eValueType.String excepted, ends up here.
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
