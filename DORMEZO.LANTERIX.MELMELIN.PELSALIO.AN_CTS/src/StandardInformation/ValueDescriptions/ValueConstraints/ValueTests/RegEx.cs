/*
 * Passes a value when the stored regular expression matches it, and supplies wording that pairs
 * the pattern with its human-readable description. The value type is ignored, every call reports
 * both values as parsed, and ConstraintValue returns the raw pattern.
 */
using System.Text.RegularExpressions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests
{
    public class RegEx : ValueTest
    {
        public RegEx(string regExConstraint, string regExDescription)
        {
            Constraint = regExConstraint;
            DescriptionOfRegEx = regExDescription;
        }

        private string Constraint { get; set; }
        private string DescriptionOfRegEx { get; set; }

        public override string Description
        {
            get { return "Regular Expression"; }
        }

        protected override string PassCondition
        {
            get
            {
                // DescriptionOfRegEx is inserted as plain text, while {0}, {1} and {2} remain
                // format placeholders.
                return "{0} " + ValueDescription + " is a {1} that is " + DescriptionOfRegEx +
                       " (represented by the regular expression {2})";
            }
        }

        public override string TestResultMessage
        {
            get
            {
                return Description + " Test: Is the " + ValueDescription + " present ({0}) a {1} that is " +
                       DescriptionOfRegEx +
                       " (represented by the regular expression {2})?";
            }
        }

        public override string ConstraintValue(eValueType vt)
        {
            return Constraint;
        }

        protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed,
            out bool constraintValueParsed, out eResult result)
        {
            testValueParsed = constraintValueParsed = true;
            // Regex.IsMatch looks for a match anywhere in the value unless the pattern is
            // anchored, so the pattern [0-9] passes "a1b"; ^ and $ are needed to require the whole
            // value to match.
            result = Regex.IsMatch(testValue, Constraint) ? eResult.SUCCESS : eResult.FAILURE;
            return true;
        }
    }
}
