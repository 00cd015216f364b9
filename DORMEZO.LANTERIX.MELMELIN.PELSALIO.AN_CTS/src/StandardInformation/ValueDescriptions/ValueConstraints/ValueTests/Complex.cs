/*
 * A value test that does no checking of its own: GetResult always reports comparable, both values
 * parsed, and PASS. ValidValue in the base class therefore always ends with a PASS Result. Its
 * message is the fixed TestResultMessage text, which has no placeholders.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests
{
    internal class Complex : ValueTest
    {
        public override string Description { get { return "Complex value test."; } }
        public override string TestResultMessage { get { return "This complex value test is performed elsewhere."; } }

        protected override string PassCondition { get { return "The complex test passes"; } }

        public override string ConstraintValue(eValueType vt)
        {
            return string.Empty;
        }

        protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result)
        {
            testValueParsed = constraintValueParsed = true;
            result = eResult.PASS;
            return true;
        }
    }
}
