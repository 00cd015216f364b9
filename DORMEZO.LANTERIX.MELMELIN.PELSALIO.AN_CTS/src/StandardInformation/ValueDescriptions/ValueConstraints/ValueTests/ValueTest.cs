/*
 * Base for the value tests: ValidValue runs the subclass's GetResult and turns its four outputs
 * into one Result with a message. The checks run in a fixed order: not comparable, then test value
 * not parsed, then constraint not parsed. Only then is the PASS or FAIL from GetResult used, with
 * the subclass's TestResultMessage. The PassConditionMessage overloads format the subclass's
 * PassCondition text with the same three arguments.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests
{
    public abstract class ValueTest : IValueTest
    {
        /// <summary>
        /// Shared mutable state: ValidValue and ValidCharCount overwrite it on each call, and the
        /// message properties and subclass texts read it. Its value is whatever the last call
        /// passed.
        /// </summary>
        protected string ValueDescription = "value";
        protected abstract string PassCondition { get; }
        protected string NotComparableMessage { get { return "{0} types cannot be compared using a {1} test."; } }
        protected string ValueInvalidTypeMessage { get { return "The " + ValueDescription + " present ({0}) is not a valid {1} type."; } }
        protected string ExpectedValueInvalidTypeMessage { get { return "Expected " + ValueDescription + " ({0}) is not a valid {1} type."; } }

        protected ValueTest()
        {
        }

        public abstract string Description { get; }
        public abstract string TestResultMessage { get; }

        public abstract string ConstraintValue(eValueType valueType);

        public Result ValidValue(string testName, string testValue, eValueType valueType, string valueDescritpion = "value")
        {
            ValueDescription = valueDescritpion;
            eResult resultCode;
            string message;
            bool valueParsed, constraintParsed;
            // GetResult must assign every out value; its result code is used only when all three
            // checks below pass.
            bool compareable = GetResult(testValue, valueType, out valueParsed, out constraintParsed, out resultCode);
            if (!compareable)
            {
                message = string.Format(NotComparableMessage, valueType, Description);
                resultCode = eResult.FAIL;
                return new Result(eLevel.FATAL, testName, resultCode, message);
            }
            if (!valueParsed)
            {
                resultCode = eResult.FAIL;
                message = string.Format(ValueInvalidTypeMessage, testValue, valueType);
                return new Result(eLevel.FATAL, testName, resultCode, message);
            }
            if (!constraintParsed)
            {
                resultCode = eResult.FAIL;
                message = string.Format(ExpectedValueInvalidTypeMessage, ConstraintValue(valueType), valueType);
                return new Result(eLevel.FATAL, testName, resultCode, message);
            }

            // The type name gets a space on each side so that subclass texts written as
            // "the{1}value" read as separate words.
            string valueTypeString = string.Format(" {0} ", new ValueTypeStrings().GetString(valueType));
            message = string.Format(TestResultMessage, testValue, valueTypeString, ConstraintValue(valueType));

            // Every Result built here, whether pass or fail, carries eLevel.FATAL.
            return new Result(eLevel.FATAL, testName, resultCode, message);
        }

        protected abstract bool GetResult(string testValue, eValueType valueType,
            out bool testValueParsed, out bool constraintValueParsed, out eResult result);

        public string PassConditionMessage(string valueTitle, eValueType valueType)
        {
            string valueTypeString = string.Format(" {0} ", new ValueTypeStrings().GetString(valueType));
            return string.Format(PassCondition, valueTitle, valueTypeString, ConstraintValue(valueType));
        }

        public string PassConditionMessage(string valueTitle)
        {
            // Without a value type, {1} becomes a single space and the constraint is read as it
            // would be for String.
            return string.Format(PassCondition, valueTitle, " ", ConstraintValue(eValueType.String));
        }

        public Result ValidCharCount(string testName, string testValue, string valueDescritpion = "value")
        {
            ValueDescription = valueDescritpion;
            eResult resultCode;
            bool valueParsed, constraintParsed;
            // Always tests as NonNegativeInteger. The return value and parse flags are not
            // consulted, so the message is always the normal test message.
            GetResult(testValue, eValueType.NonNegativeInteger, out valueParsed, out constraintParsed, out resultCode);
            string valueTypeString = string.Format(" {0} ", new ValueTypeStrings().GetString(eValueType.NonNegativeInteger));
            string message = string.Format(TestResultMessage, testValue, valueTypeString, ConstraintValue(eValueType.NonNegativeInteger));
            return new Result(eLevel.FATAL, testName, resultCode, message);
        }
    }
}
