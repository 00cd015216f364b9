/*
 * Passes a value when it is non-empty, or when it is empty if built with negate set, and supplies
 * the wording used to describe and report that check. The value type is ignored: GetResult accepts
 * every type, always reports both values as parsed, and there is no constraint value to show.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests
{
    public class HasValue : ValueTest
    {
        public HasValue(bool negate = false)
        {
            Negate = negate;
        }
        
        private bool Negate { get; set; }

        public override string Description
        {
            get { return Negate ? "Has No Value" : "Has Value"; }
        }

        protected override string PassCondition
        {
            get
            {
                return Negate
                           ? "{0} " + ValueDescription + " is empty (has no value)"
                           : "{0} " + ValueDescription + " has value (is not empty)";
            }
        }

        public override string TestResultMessage
        {
            get
            {
                return
                    Negate
                        ? Description + " Test: Is the " + ValueDescription + " present ({0}) empty?"
                        : Description + " Test: Is the " + ValueDescription + " present ({0}) not empty?";
            }
        }

        public override string ConstraintValue(eValueType vt)
        {
            return string.Empty;
        }

        protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result)
        {
            testValueParsed = constraintValueParsed = true;
            // Non-emptiness XOR Negate: for "" with Negate true, false ^ true is true, so the
            // result is SUCCESS, while "abc" with Negate true gives FAILURE.
            result = (testValue.Length > 0) ^ Negate ? eResult.SUCCESS : eResult.FAILURE;
            return true;
        }
    }
}
