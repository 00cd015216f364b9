/*
 * Holds composite format strings for assertion messages. Each is a question that names the test
 * and its operands, with numbered placeholders that must be filled in the order shown.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    public static class AssertMessage
    {
        /// <summary>
        /// {0} is the comparison value. CompareNotUint, LowerNotUint, UpperNotUint and ValueNotUint
        /// differ only in which operand the question names.
        /// </summary>
        public const string CompareNotUint = "Positive Integer Test: Is the Comparison Value ({0}) a Positive Integer?";
        public const string Equal = "Equality Test: Is the Value Present ({0}) Equal to the Expected Value ({1})?";

        public const string ExclusiveRange
            = "Exclusive Range Test: Is the Value Present ({0}) Within the Exclusive Range ({1} to {2})?";

        /// <summary>
        /// ExpectedValueInvalidType and ValueInvalidType take the value as {0} and the type name as
        /// {1}.
        /// </summary>
        public const string ExpectedValueInvalidType = "Expected value ({0}) is not a valid {1} type.";
        public const string GreaterThan = "Greater Than Test: Is the Value Present ({0}) Greater Than the Minimum Value ({1})?";

        public const string GreaterThanEqual
            = "Greater Than Or Equal To Test: Is the Value Present ({0}) Greater Than or Equal To the Minimum Value ({1})?";

        public const string InclusiveRange
            = "Inclusive Range Test: Is the Value Present ({0}) Within the Inclusive Range ({1} to {2})?";

        /// <summary>
        /// This is a half-open range: {1} is included and {2} is excluded, unlike InclusiveRange,
        /// where both ends count.
        /// </summary>
        public const string InclusiveRangeLower
            = "Inclusive Lower Range Test: Is the Value Present ({0}) Greater Than or Equal To the Minimum ({1}) And Less Than the Maximum ({2})?";

        /// <summary>
        /// Needs five arguments: the value, then the lower and upper bound of each of the two
        /// ranges.
        /// </summary>
        public const string InclusiveTwoRange
            = "Inclusive Ranges Test: Is the Value Present ({0}) Within the Inclusive Range ({1} to {2}) or ({3} to {4})?";

        public const string LessThan = "Less Than Test: Is the Value Present ({0}) Less Than the Maximum Value ({1})?";

        public const string LessThanEqual
            = "Less Than Or Equal To Test: Is the Value Present ({0}) Less Than or Equal To the Maximum Value ({1})?";

        public const string LowerNotUint = "Positive Integer Test: Is the lower Comparison Value ({0}) a Positive Integer?";
        public const string MemberOf = "Member Of Test: Is the Value Present ({0}) a Member Of the Expected Values ({1})?";
        /// <summary>
        /// Here {0} is a type name and {1} is a test name, not values.
        /// </summary>
        public const string NotComparable = "{0} types cannot be compared using a {1} test.";
        public const string NotEqual = "Non-Equality Test: Is the Value Present ({0}) Not Equal to the Value ({1})?";
        /// <summary>
        /// Takes only one argument, the value.
        /// </summary>
        public const string Unspecified = "Unspecified Value ({0})";
        public const string UpperNotUint = "Positive Integer Test: Is the upper Comparison Value ({0}) a Positive Integer?";
        public const string ValueInvalidType = "Value present ({0}) is not a valid {1} type.";
        public const string ValueNotUint = "Positive Integer Test: Is the Value Present ({0}) a Positive Integer?";
    }
}
