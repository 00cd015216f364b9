/*
 * Passes every value without examining it. GetResult reports both parse flags true, result Ok and
 * considered true for any input and type, while the message properties return either a fixed text
 * or one supplied by the caller.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
    ///<summary>A test used when there is no test that should ever be evaluated for this Value; always returns true.</summary>
    public class Opaque : ValueTest
    {
        /// <summary>
        /// The default message; TestResultMessageShort compares against it to choose between a
        /// short phrase and the full custom text.
        /// </summary>
        protected const string _testResultMessageValue = "No value restrictions are defined for this value, and no tests are performed.";

        protected string _testResultMessage = _testResultMessageValue;

        public Opaque() { }
        /// <summary>
        /// A null argument keeps the default, and any other string, including an empty one,
        /// replaces it. A call with no arguments resolves to the parameterless constructor above.
        /// </summary>
        public Opaque(string resultMessage = null)
        {
            if (resultMessage == null)
                return;
            _testResultMessage = resultMessage;
        }


        /// <seealso cref="ValueTest.Description"/>
        public override string Description { get { return "No value test."; } }

        /// <seealso cref="ValueTest.PassCondition"/>
        public override string PassCondition
        {
            get
            {
                return "The condition is always true.";
            }
        }

        /// <seealso cref="ValueTest.TestResultMessage"/>
        public override string TestResultMessage
        {
            get
            {
                return _testResultMessage;
            }
        }

        /// <seealso cref="ValueTest.TestResultMessageShort"/>
        public override string TestResultMessageShort
        {
            get
            {
                // String equality compares contents, so a caller who passes text identical to the
                // default still gets the short phrase.
                return _testResultMessage == _testResultMessageValue
                     ? "always true (no test)"
                     : _testResultMessage;
            }
        }

        /// <seealso cref="ValueTest.ConstraintValue"/>
        public override string ConstraintValue(eValueType vt) { return string.Empty; }

        /// <seealso cref="ValueTest.GetResult"/>
        override protected bool GetResult
            (string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result, bool parseDataWide = false)
        {
            // The test value, the value type and the wide-parse flag are all ignored.
            testValueParsed = constraintValueParsed = true;
            result = eResult.Ok;
            return true;
        }
    }
}
