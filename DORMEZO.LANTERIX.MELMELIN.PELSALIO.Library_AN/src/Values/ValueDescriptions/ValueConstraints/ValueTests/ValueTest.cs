/*
 * Base for value tests that turn a pass or fail outcome into a Result with a readable message. A
 * subclass supplies GetResult, the message templates and the constraint text. ValidValue calls
 * GetResult, then picks, in order, among a non-comparable type, an unparsable value, an unparsable
 * constraint and the real outcome, and formats the matching template. The templates share three
 * slots: the test value, the type name padded with spaces, and the constraint.
 * GetListMemberOfResult is a helper for set-membership tests.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
	public abstract class ValueTest : IValueTest
	{
		#region Declarations.Properties

		protected List<eValueType> CanParseWide = new List<eValueType>()
		{
			eValueType.PositiveInteger,
			eValueType.NonNegativeInteger,
			eValueType.Integer,
			eValueType.Decimal
		};

		/// <summary>
		/// Each ValidValue and ValidCharCount call overwrites it before messages are built, so the
		/// message properties show the description from the latest call.
		/// </summary>
		protected String ValueDescription = "value";

		/// <summary>
		/// When set, a value that reads as hexadecimal is compared as a string.
		/// </summary>
		public bool TestHexAsString { get; set; }
		#endregion Declarations.Properties


		#region Methods

		/// <summary>
		/// Returns false when this test cannot compare the value type; otherwise the out flags tell
		/// whether the test and constraint values parsed, and result holds the outcome.
		/// </summary>
		protected abstract bool GetResult(
			string testValue,
			eValueType valueType,
			out bool testValueParsed,
			out bool constraintValueParsed,
			out eResult result,
			bool parseDataWide = false);

		/// <summary>
		/// Every value of a list must equal a member of the constraint set, both read as the value
		/// type; returns false when the type cannot be compared.
		/// </summary>
		protected bool GetListMemberOfResult(List<string> values, List<string> constraintSet, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result)
		{
			Func<string, object> parse;
			switch (valueType)
			{
				case eValueType.String:
					parse = s => s;
					break;
				case eValueType.Integer:
					parse = s => long.TryParse(s, out var l) ? (object)l : null;
					break;
				case eValueType.PositiveInteger:
				case eValueType.NonNegativeInteger:
					// Both unsigned types parse as ulong, so a negative value such as "-1" fails
					// to parse and zero is accepted for either.
					parse = s => ulong.TryParse(s, out var u) ? (object)u : null;
					break;
				case eValueType.Decimal:
					parse = s => double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var d) ? (object)d : null;
					break;
				case eValueType.Hexadecimal:
					parse = s => Library.Ascii.AsciiEncodedHexStringToUint(s, out uint h) ? (object)h : null;
					break;
				default:
					testValueParsed = constraintValueParsed = false;
					result = eResult.Error;
					return false;
			}
			// Values are boxed and Contains compares them with Equals, so matching is by value: as
			// Integer "007" matches "7", as String it does not.
			var constraints = constraintSet.Select(parse).ToList();
			var tests = values.Select(parse).ToList();
			constraintValueParsed = !constraints.Contains(null);
			testValueParsed = !tests.Contains(null);
			// A test value that failed to parse never matches, so any parse failure also makes the
			// result Error.
			result = tests.All(t => t != null && constraints.Contains(t)) ? eResult.Ok : eResult.Error;
			return true;
		}

		#endregion Methods


		#region Properties

		public abstract string Description { get; }

		public abstract string PassCondition { get; }

		protected string ExpectedValueInvalidTypeMessage
		{
			get
			{
				return "Expected " + ValueDescription + " ({0}) is not a valid {1} type.";
			}
		}

		public abstract string TestResultMessage { get; }
		public abstract string TestResultMessageShort { get; }


		protected string NotComparableMessage
		{
			get
			{
				return "{0} types cannot be compared using a {1} test.";
			}
		}

		protected string ValueInvalidTypeMessage
		{
			get
			{
				return "The " + ValueDescription + " present ({0}) is not a valid {1} type.";
			}
		}

		#endregion Properties

		public abstract string ConstraintValue(eValueType valueType);

		public Result ValidCharCount(string testName, string testValue, string valueDescritpion = "value")
		{
			ValueDescription = valueDescritpion;
			eResult result;
			bool valueParsed, constraintParsed;
			// The type is fixed to NonNegativeInteger and the parse flags and return value are not
			// consulted, so the message always uses the full TestResultMessage template.
			GetResult(testValue, eValueType.NonNegativeInteger, out valueParsed, out constraintParsed, out result);
			string valueTypeString = string.Format(" {0} ", new ValueTypeStrings().GetString(eValueType.NonNegativeInteger));
			string message = string.Format(TestResultMessage, testValue, valueTypeString, ConstraintValue(eValueType.NonNegativeInteger));
			return new Result(eLevel.L1, testName, result, message);
		}

		public Result ValidValue(string testName, string testValue, eValueType valueType, string valueDescritpion = "value", bool verbose = true, bool parseDataWide = false, bool reportType = true)
		{
			ValueDescription = valueDescritpion;

			string message;
			eResult result;
			bool valueParsed, constraintParsed;
			bool testValuePossible = GetResult(testValue, valueType, out valueParsed, out constraintParsed, out result, parseDataWide);
			// With reportType false the slot is a single space, so the words around it in the
			// template stay separated.
			string valueTypeString = reportType ? string.Format(" {0} ", new ValueTypeStrings().GetString(valueType)) : " ";

			// These checks each return a Message result, so a non-comparable type hides parse
			// problems and a bad value hides a bad constraint.
			if (testValuePossible == false)
			{
				message = string.Format(NotComparableMessage, valueType, Description);
				result = eResult.Message;
				return new Result(eLevel.L1, testName, result, message);
			}

			// An unparsable value is INDETERMINATE, with a message naming the value, as the
			// constraint case below names the constraint.
			if (valueParsed == false)
			{
				result = eResult.Message;
				message = string.Format(ValueInvalidTypeMessage, testValue, valueType);
				return new Result(eLevel.L1, testName, result, message);
			}

			// ReSharper disable once InvertIf
			if (constraintParsed == false)
			{
				result = eResult.Message;
				message = string.Format(ExpectedValueInvalidTypeMessage, ConstraintValue(valueType), valueType);
				return new Result(eLevel.L1, testName, result, message);
			}

			// verbose picks the full or the short template; both receive the same three arguments.
			message = verbose ?
				string.Format(TestResultMessage, testValue, valueTypeString, ConstraintValue(valueType)) :
				string.Format(TestResultMessageShort, testValue, valueTypeString, ConstraintValue(valueType));

			return new Result(eLevel.L1, testName, result, message);
		}
		/// <summary>
		/// Tests the value as the type it reads as (see <see cref="HasValueUtil.GetValueType(string, bool)"/>).
		/// </summary>
		public Result ValidValue(string testName, string testValue, string valueDescritpion)
		{
			// The type comes from the text itself, e.g. "-3" tests as Integer and "0" as
			// NonNegativeInteger; TestHexAsString makes hexadecimal text test as String.
			return ValidValue(testName, testValue, new HasValueUtil().GetValueType(testValue, TestHexAsString), valueDescritpion);
		}

		public string PassConditionMessage(string valueTitle, eValueType valueType)
		{
			string valueTypeString = string.Format(" {0} ", new ValueTypeStrings().GetString(valueType));
			return string.Format(PassCondition, valueTitle, valueTypeString, ConstraintValue(valueType));
		}
		/// <summary>
		/// Without a type, the type slot is a single space and the constraint is formatted as a
		/// String.
		/// </summary>
		public string PassConditionMessage(string valueTitle)
		{
			string valueTypeString = " ";
			return string.Format(PassCondition, valueTitle, valueTypeString, ConstraintValue(eValueType.String));
		}
	}
}
