/*
 * Checks whether a value, parsed according to its value type, is below a fixed maximum, or at most
 * equal to it when the or-equal option is set. The constructor stores the maximum as text, and
 * GetResult parses both the tested value and that text for the given type and compares them. The
 * message properties build their wording from the same flag. GetResult's return value says whether
 * the value type is handled, while its out parameters report the two parse outcomes and the
 * verdict.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests
{
    internal class LessThan : ValueTest
    {
        /// <summary>
        /// Set once at construction, this flag switches both the comparison in GetResult and all
        /// three wording properties between strict and inclusive.
        /// </summary>
        private bool OrEqual { get; set; }
        private string Constraint { get; set; }

        public LessThan(string constraintValue, bool orEqual = false)
        {
            Constraint = constraintValue;
            OrEqual = orEqual;
        }

        public override string Description
        {
            get { return OrEqual ? "Less Than or Equal To" : "Less Than"; }
        }

        /// <summary>
        /// The {0}, {1} and {2} placeholders are filled elsewhere; {1} sits directly between
        /// "maximum" and "value" with no spaces of its own around it.
        /// </summary>
        public override string TestResultMessage
        {
            get
            {
                return OrEqual
                    ? Description + " Test: Is the " + ValueDescription + " present ({0}) less than or equal to the" +
                      " maximum{1}value ({2})?"
                    : Description + " Test: Is the " + ValueDescription + " present ({0}) less than the maximum{1}" +
                      "value ({2})?";
            }
        }

        protected override string PassCondition
        {
            get
            {
                return OrEqual
                    ? "the " + ValueDescription +
                      " of ({0}) is less than or equal to the maximum{1}value ({2})"
                    : "the " + ValueDescription + " of ({0}) is less than the maximum{1}value ({2})";
            }
        }

        /// <summary>
        /// The maximum is returned exactly as stored, whatever the value type, so the same text is
        /// parsed as long, ulong, double or hex depending on the branch taken.
        /// </summary>
        public override string ConstraintValue(eValueType vt)
        {
            return Constraint;
        }

        protected override bool GetResult(string testValue, eValueType valueType,
            out bool testValueParsed, out bool constraintValueParsed, out eResult result)
        {
            bool valueTypeSupported;
            switch (valueType)
            {
                case eValueType.Integer:
                    valueTypeSupported = true;
                    testValueParsed = long.TryParse(testValue, out long test);
                    constraintValueParsed = long.TryParse(ConstraintValue(valueType), out long max);
                    // && binds before ||, so this reads (OrEqual && equal) || less: with test 5
                    // and max 5 it fails when OrEqual is false and passes when it is true.
                    result =
                        (OrEqual && test.Equals(max) || test < max) ? eResult.Pass : eResult.Fail;
                    break;
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    valueTypeSupported = true;
                    testValueParsed = ulong.TryParse(testValue, out ulong test2);
                    constraintValueParsed = ulong.TryParse(ConstraintValue(valueType), out ulong max2);
                    result =
                        (OrEqual && test2.Equals(max2) || test2 < max2) ? eResult.Pass : eResult.Fail;
                    break;
                case eValueType.Decimal:
                    valueTypeSupported = true;
                    testValueParsed = double.TryParse(testValue, out double test3);
                    constraintValueParsed = double.TryParse(ConstraintValue(valueType), out double max3);
                    result =
                        (OrEqual && test3.Equals(max3) || test3 < max3) ? eResult.Pass : eResult.Fail;
                    break;
                // A parse failure of either side makes the verdict Unverified rather than Pass or
                // Fail; the constraint lands in test5 and the tested value in test4, so the
                // comparison is test4 against test5.
                case eValueType.Hexadecimal:
                    valueTypeSupported = true;
                    constraintValueParsed =
                    Ascii.AsciiEncodedHexStringToUint(ConstraintValue(valueType), out uint test5);
                    testValueParsed = Ascii.AsciiEncodedHexStringToUint(testValue, out uint test4);
                    if ((!testValueParsed) || (!constraintValueParsed))
                    {
                        result = eResult.Unverified;
                    }
                    else
                        result =
                            (OrEqual && test4.Equals(test5) || test4 < test5) ? eResult.Pass : eResult.Fail;
                    break;
                // Types without a branch return false, with both parse flags false and an
                // Unverified verdict.
                default:
                    valueTypeSupported = false;
                    testValueParsed = false;
                    constraintValueParsed = false;
                    result = eResult.Unverified;
                    break;
            }
            return valueTypeSupported;
        }
    }
}
