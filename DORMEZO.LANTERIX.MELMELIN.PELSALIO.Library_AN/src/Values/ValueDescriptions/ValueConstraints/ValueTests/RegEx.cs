using System.Text.RegularExpressions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
    /// <summary>Performs a regular expression test on a value's representation.</summary>
    public class RegEx : ValueTest
    {
        private string _constraint;
        private string _descriptionOfRegEx;

        ///<summary>Constructor with expression and its description.</summary>
        ///<param name="regExConstraint">The regular expression assigned as this test's constraint.</param>
        public RegEx(string regExConstraint, string regExDescription)
        {
            // The pattern is stored as text and only used at test time. An invalid pattern raises
            // ArgumentException in Regex.IsMatch, not here.
            Constraint = regExConstraint;
            DescriptionOfRegEx = regExDescription;
        }


        /// <seealso cref="ValueTest.Description"/>
        public override string Description { get { return "Regular Expression"; } }

        /// <seealso cref="ValueTest.PassCondition"/>
        public override string PassCondition
        {
            get
            {
                // {1} sits before the words "that is", so the caller's argument names the kind of
                // value being matched.
                return "{0} " + ValueDescription + " is a {1} that is " + DescriptionOfRegEx + " (represented by the regular expression {2})";
            }
        }

        /// <seealso cref="ValueTest.TestResultMessage"/>
        public override string TestResultMessage
        {
            get
            {
                return Description + " Test: Is the " +
                       ValueDescription + " present ({0}) a {1} that is " +
                       DescriptionOfRegEx + " (represented by the regular expression {2})?";
            }
        }

        /// <seealso cref="ValueTest.TestResultMessageShort"/>
        public override string TestResultMessageShort
        {
            get
            {
                // {1} has no space after it, so the caller's argument supplies any separator
                // before ValueDescription.
                return "{1}" + ValueDescription + " ({0}) is " + DescriptionOfRegEx + " (regular expression: {2})";
            }
        }

        /// <summary>The regular expression the value being tested must match.</summary>
        private string Constraint { get { return _constraint; } set { _constraint = value; } }

        /// <summary>A description of the matching expected representations for a value.</summary>
        private string DescriptionOfRegEx { get { return _descriptionOfRegEx; } set { _descriptionOfRegEx = value; } }

        /// <seealso cref="ValueTest.ConstraintValue"/>
        public override string ConstraintValue(eValueType vt)
        {
            return Constraint;
        }

        /// <seealso cref="ValueTest.GetResult"/>
        override protected bool GetResult
            (string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result, bool parseDataWide = false)
        {
            // The pattern text is never parsed as a typed value, so both flags are always true
            // whatever the type.
            testValueParsed = constraintValueParsed = true;
            // IsMatch passes when the pattern matches any part of the text. A full-value check
            // needs ^ and $ in the pattern. A null testValue throws ArgumentNullException.
            result = Regex.IsMatch(testValue, Constraint) ? eResult.Ok : eResult.Error;
            return true;
        }
    }
}
