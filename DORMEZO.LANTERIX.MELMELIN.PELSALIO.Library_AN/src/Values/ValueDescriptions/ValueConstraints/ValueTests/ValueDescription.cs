/*
 * Six ValueTest subclasses check a text test value against constraint text stored at construction,
 * and each overrides GetResult and the message templates of the base class. GetResult parses both
 * sides by eValueType: Integer as long, PositiveInteger and NonNegativeInteger as ulong, Decimal
 * as double in the invariant culture, Hexadecimal through Library.Ascii into uint, and String, in
 * the tests that accept it, as raw text. It reports through out parameters whether each side
 * parsed and whether the comparison gave Ok or Error, and it returns false only for value types a
 * test does not handle. When parseDataWide is set and the type is in the base's CanParseWide set,
 * the typed switch is skipped and both sides are compared as doubles. A boolean given to each
 * constructor negates, widens or narrows the comparison, and the message properties carry {0}, {1}
 * and {2} placeholders for a later format call.
 */
using System;
using System.Globalization;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
	/// <summary>
	/// Passes when the '|'-separated test value has an element equal to the constraint, or, with
	/// AnyExcept set, when at least one element differs from it. For example, "a|b|c" with
	/// constraint "b" passes in both modes, while "b|b" passes only without AnyExcept.
	/// </summary>
	public class Contains : ValueTest
	{
		private bool AnyExcept { get; set; }
		private string Constraint { get; set; }

		public Contains(string constraint, bool anyValueExceptConstraint = false)
		{
			Constraint = constraint;
			AnyExcept = anyValueExceptConstraint;
		}

		/// <summary>
		/// Ignores the value type and returns the raw constraint text, which each branch of
		/// GetResult parses in its own way.
		/// </summary>
		public override string ConstraintValue(eValueType vt)
		{
			return Constraint;
		}

		public override string Description
		{
			get { return "Contains"; }
		}

		/// <summary>
		/// string.Format with no arguments turns each doubled brace into a single one, so "{{0}}"
		/// comes out as the placeholder "{0}" for a later format call; the AnyExcept phrase is
		/// spliced in before that pass.
		/// </summary>
		public override string PassCondition
		{
			get { return string.Format("the set of values in ({{0}}) contains " + (AnyExcept ? "a value other than" : string.Empty) + " the{{1}}value ({{2}})"); }
		}

		public override string TestResultMessage
		{
			get { return Description + string.Format(" Test: Does the set ({{0}}) contain " + (AnyExcept ? "any value other than" : string.Empty) + " the{{1}}value ({{2}})?"); }
		}

		/// <summary>
		/// Unlike the two properties above, this template skips the format pass, so its single
		/// braces are already the placeholders.
		/// </summary>
		public override string TestResultMessageShort
		{
			get { return "set ({0}) contains " + (AnyExcept ? "any value other than" : string.Empty) + " the{1}value ({2})"; }
		}

		/// <summary>
		/// Template with two placeholders, for an expected value that does not parse as the value
		/// type.
		/// </summary>
		public string ExpectedValueInvalidTypeMessage
		{
			get { return "The expected value ({0}) is not a valid {1} type."; }
		}

		/// <summary>
		/// Splits the test value into a list once, then either hands the whole list to
		/// ParseAsDecimal or parses each element by value type. The return value says whether the
		/// type is handled, which is separate from the Ok or Error outcome.
		/// </summary>
		protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out Library.Enumerations.eResult result,
			bool parseDataWide = false)
		{
			var hasParsedValues = true;
			var parsedValuesList =
				Library.StringFormats.CsvFormat.GetListFromString(testValue, '|', true);
			// Wide path: the list is compared as doubles whatever the declared type, and the
			// method returns true straight away.
			if (parseDataWide && CanParseWide.Contains(valueType))
			{
				ParseAsDecimal(valueType, out testValueParsed, out constraintValueParsed, out result, parsedValuesList);
				return true; // hasParsedValues
			}

			switch (valueType)
			{
				case eValueType.String:

					hasParsedValues = true;

					// Strings are not parsed, so both flags are true; List.Contains and != compare
					// ordinally and case-sensitively, so "A|b" does not contain "a". If the list
					// is empty, both modes give Error.
					testValueParsed = constraintValueParsed = true;
					result = (AnyExcept ? parsedValuesList.Count(val => val != Constraint) > 0 : parsedValuesList.Contains(Constraint)) ? Library.Enumerations.eResult.Ok : Library.Enumerations.eResult.Error;
					break;

				case eValueType.Integer:
				{
					hasParsedValues = true;

					long constraintInt;
					// The constraint is parsed once, and a failure is reported only through
					// constraintValueParsed.
					constraintValueParsed = long.TryParse(ConstraintValue(valueType), out constraintInt);

					long[] testLongSet = (new long[parsedValuesList.Count]);
					testValueParsed = true;
					// Every element is tried even after a failure, so testValueParsed ends false
					// if any single element fails, as with "1|x|3".
					for (var i = 0; i < parsedValuesList.Count; i++)
					{
						if (!long.TryParse(parsedValuesList[i], out testLongSet[i]))
						{
							testValueParsed = false;
						}
					}


					// AnyExcept counts the elements that are not equal to the constraint. For
					// example, the set {4,4,7} with constraint 4 gives a count of 1, so the result
					// is Ok; {4,4} gives 0, so Error.
					result =
						(AnyExcept ? (testLongSet.Count(val => val != constraintInt) > 0) : testLongSet.Contains(constraintInt))
							?
								Library.Enumerations.eResult.Ok
							: Library.Enumerations.eResult.Error;
					break;
				}
				// Both types share ulong parsing, so "-1" fails to parse while "0" parses.
				case eValueType.PositiveInteger:
				case eValueType.NonNegativeInteger:
				{
					hasParsedValues = true;

					ulong constraintUint;
					constraintValueParsed = ulong.TryParse(ConstraintValue(valueType), out constraintUint);

					ulong[] testUlongSet = (new ulong[parsedValuesList.Count]);
					testValueParsed = true;
					for (var i = 0; i < parsedValuesList.Count; i++)
					{
						if (!ulong.TryParse(parsedValuesList[i], out testUlongSet[i]))
						{
							testValueParsed = false;
						}
					}

					result =
						(AnyExcept ? (testUlongSet.Count(val => val != constraintUint) > 0) : testUlongSet.Contains(constraintUint))
							? Library.Enumerations.eResult.Ok
							: Library.Enumerations.eResult.Error;
					break;
				}
				case eValueType.Hexadecimal:
				{
					hasParsedValues = true;

					uint constraintHexUint;

					var testHexUintSet = (new uint[parsedValuesList.Count]);
					testValueParsed = true;
					// The constraint is converted before any element; if it fails, the case ends
					// with Error before the list is read.
					constraintValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(ConstraintValue(valueType), out constraintHexUint);
					if (!constraintValueParsed)
					{
						result = Library.Enumerations.eResult.Error;
						break;
					}

					// Each element is converted in turn, and the loop stops at the first element
					// that fails to convert.
					for (var i = 0; i < parsedValuesList.Count; i++)
					{
						testValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(parsedValuesList[i], out testHexUintSet[i]);
						if (!testValueParsed)
						{
							result = Library.Enumerations.eResult.Error;
							break;
						}
					}


					result =
						(AnyExcept ? (testHexUintSet.Count(val => val != constraintHexUint) > 0) : testHexUintSet.Contains(constraintHexUint))
							? Library.Enumerations.eResult.Ok
							: Library.Enumerations.eResult.Error;
					break;
				}
				// Takes the same path as the wide branch, with the list passed to ParseAsDecimal.
				case eValueType.Decimal:
					// Code for valueType == eValueType.Decimal
					hasParsedValues = true;
					ParseAsDecimal(valueType, out testValueParsed, out constraintValueParsed, out result, parsedValuesList);
					break;
				// Types not listed here return false, with both parse flags false and an Error
				// result.
				default:
					hasParsedValues = false;
					testValueParsed = false;
					constraintValueParsed = false;
					result = Library.Enumerations.eResult.Error;
					break;
			}
			return hasParsedValues;
		}

		/// <summary>
		/// Parses the constraint and every element as double with Float and AllowThousands in the
		/// invariant culture, so "1,250.5" reads as 1250.5 and "2e3" as 2000. Matching uses exact
		/// double equality. A failed element clears testValueParsed, but the loop still parses the
		/// rest.
		/// </summary>
		private void ParseAsDecimal(eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out Library.Enumerations.eResult result,
			System.Collections.Generic.List<string> valueSet)
		{
			double constraintDouble;
			constraintValueParsed = double.TryParse(ConstraintValue(valueType), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out constraintDouble);

			double[] testDoubleSet = (new double[valueSet.Count]);
			testValueParsed = true;
			for (var i = 0; i < valueSet.Count; i++)
			{
				if (!double.TryParse(valueSet[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out testDoubleSet[i]))
				{
					testValueParsed = false;
				}
			}


			// Same Contains or AnyExcept choice as the typed cases, applied to the parsed doubles.
			result =
				(AnyExcept ? (testDoubleSet.Count(val => val != constraintDouble) > 0) : testDoubleSet.Contains(constraintDouble))
					? Library.Enumerations.eResult.Ok
					: Library.Enumerations.eResult.Error;
		}
	}
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
	/// <summary>
	/// Passes when the test value equals the constraint, or, with Negate set, when it differs.
	/// Negate is applied by XOR on the comparison: 5 against 5 gives true ^ true = false, so the
	/// result is Error.
	/// </summary>
	public class Equals : ValueTest
	{
		private string Constraint { get; set; }

		private bool Negate { get; set; }

		public Equals(string constraintValue, bool negate = false)
		{
			Constraint = constraintValue;
			Negate = negate;
		}

		public override string ConstraintValue(eValueType vt)
		{
			return Constraint;
		}

		public override string Description
		{
			get { return Negate ? "Not Equal To" : "Equal To"; }
		}

		public override string PassCondition
		{
			// {1} sits directly between "the" and "value" with no spaces of its own, so any text
			// substituted there must bring its own spacing.
			get { return (Negate ? "{0} " + ValueDescription + " is not equal to the{1}value ({2})" : "{0} " + ValueDescription + " is equal to the{1}value ({2})"); }
		}

		public override string TestResultMessage
		{
			get { return Description + (Negate ? " Test: Is the " + ValueDescription + " present ({0}) not equal to the{1}value ({2})?" : " Test: Is the " + ValueDescription + " present ({0}) equal to the expected{1}value ({2})?"); }
		}

		public override string TestResultMessageShort
		{
			get { return Negate ? ValueDescription + " ({0}) is not equal to {1}value ({2})" : ValueDescription + " ({0}) is equal to{1}value ({2})"; }
		}

		/// <summary>
		/// Each case parses both sides with the parser for its type, compares them, and returns
		/// true. Only unlisted types return false.
		/// </summary>
		protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out Library.Enumerations.eResult result,
			bool parseDataWide = false)
		{
			// Wide path: both sides are compared as doubles, so "5" and "5.0" are equal here even
			// for an integer type.
			if (parseDataWide && CanParseWide.Contains(valueType))
			{
				ParseAsDecimal(testValue, valueType, out testValueParsed, out constraintValueParsed, out result);
				return true; // isDefinedForEnum
			}

			switch (valueType)
			{
				case eValueType.String:
					{
						const bool isDefinedForEnum = true;
						// string.Equals is ordinal and case-sensitive, so "ABC" against "abc"
						// gives Error unless Negate is set. testValue must be non-null, because
						// the method is called on it.
						testValueParsed = constraintValueParsed = true;
						result = (testValue.Equals(ConstraintValue(valueType)) ^ Negate)
								? Library.Enumerations.eResult.Ok
								: Library.Enumerations.eResult.Error;
						return isDefinedForEnum;
					}
				case eValueType.Integer:
					{
						const bool isDefinedForEnum = true;
						long testInt;
						// The two parses run independently, and the comparison runs after both;
						// both parse flags are returned next to the result.
						testValueParsed = long.TryParse(testValue, out testInt);
						long constraintInt;
						constraintValueParsed = long.TryParse(ConstraintValue(valueType), out constraintInt);
						result = (testInt.Equals(constraintInt) ^ Negate)
								? Library.Enumerations.eResult.Ok
								: Library.Enumerations.eResult.Error;
						return isDefinedForEnum;
					}
				case eValueType.PositiveInteger:
				case eValueType.NonNegativeInteger:
					{
						const bool isDefinedForEnum = true;
						ulong testPositiveInt;
						// ulong parsing makes a leading minus sign a parse failure for both
						// unsigned types.
						testValueParsed = ulong.TryParse(testValue, out testPositiveInt);
						ulong constraintPositiveInt;
						constraintValueParsed = ulong.TryParse(ConstraintValue(valueType), out constraintPositiveInt);
						result = (testPositiveInt.Equals(constraintPositiveInt) ^ Negate)
								? Library.Enumerations.eResult.Ok
								: Library.Enumerations.eResult.Error;
						return isDefinedForEnum;
					}
				case eValueType.Decimal:
					// Code for valueType == eValueType.Decimal
					{
						const bool isDefinedForEnum = true;
						ParseAsDecimal(testValue, valueType, out testValueParsed, out constraintValueParsed, out result);
						return isDefinedForEnum; //true
					}
				case eValueType.Hexadecimal:
					{
						const bool isDefinedForEnum = true;
						uint testHex, constraintHex;
						// Gives Error when either side fails to convert and applies the XOR
						// comparison otherwise, so Negate cannot turn a failed conversion into Ok.
						constraintValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(ConstraintValue(valueType), out constraintHex);
						testValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(testValue, out testHex);
						if (!testValueParsed || !constraintValueParsed)
						{
							result = Library.Enumerations.eResult.Error;
						}
						else
							result = (testHex.Equals(constraintHex) ^ Negate)
								? Library.Enumerations.eResult.Ok
								: Library.Enumerations.eResult.Error;
						return isDefinedForEnum;
					}
				// Unsupported types report false with both flags false and an Error result.
				default:
					{
						const bool isDefinedForEnum = false;
						testValueParsed = false;
						constraintValueParsed = false;
						result = Library.Enumerations.eResult.Error;
						return isDefinedForEnum;
					}
			}
		}

		/// <summary>
		/// AllowThousands and the invariant culture make "1,000" and "1000" compare equal, both
		/// being 1000.0, with Negate XOR-ed onto the exact double comparison.
		/// </summary>
		private void ParseAsDecimal(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out Library.Enumerations.eResult result)
		{
			Double testDouble;
			testValueParsed = double.TryParse(testValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out testDouble);

			Double constraintDouble;
			constraintValueParsed = double.TryParse(ConstraintValue(valueType), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out constraintDouble);

			result = (testDouble.Equals(constraintDouble) ^ Negate)
					? Library.Enumerations.eResult.Ok
					: Library.Enumerations.eResult.Error;
		}
	}
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
	/// <summary>
	/// Passes when the test value is strictly above the constraint, or, with OrEqual set, when it
	/// is at or above it.
	/// </summary>
	public class GreaterThan : ValueTest
	{
		private string Constraint { get; set; }

		private bool OrEqual { get; set; }

		public GreaterThan(string constraintValue, bool orEqual = false)
		{
			Constraint = constraintValue;
			OrEqual = orEqual;
		}

		public override string ConstraintValue(eValueType vt)
		{
			return Constraint;
		}

		public override string Description
		{
			get { return OrEqual ? "Greater Than or Equal To" : "Greater Than" ; }
		}

		public override string PassCondition
		{
			get { return (OrEqual ? "the " + ValueDescription + " of ({0}) is greater than or equal to the minimum{1}value ({2})" : "the " + ValueDescription + " of ({0}) is greater than the minimum{1}value ({2})"); }
		}

		public override string TestResultMessage
		{
			get { return Description + (OrEqual ? " Test: Is the " + ValueDescription + " present ({0}) greater than or equal to the minimum{1}value ({2})?" : " Test: Is the " + ValueDescription + " present ({0}) greater than the minimum{1}value ({2})?"); }
		}

		public override string TestResultMessageShort
		{
			get { return OrEqual ? ValueDescription + " ({0}) >={1}value ({2})" : ValueDescription + " ({0}) >{1}value ({2})"; }
		}

		/// <summary>
		/// Returns true for the four numeric types, after parsing both sides, and false for
		/// anything else, including String.
		/// </summary>
		protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out Library.Enumerations.eResult result, bool parseDataWide = false)
		{
			if (parseDataWide && CanParseWide.Contains(valueType))
			{
				ParseAsDecimal(testValue, valueType, out testValueParsed, out constraintValueParsed, out result);
				return true; // hasParsedValues
			}

			switch (valueType)
			{
				case eValueType.Integer: // signed
					{
						const bool hasParsedValues = true;
						// parse both arguments
						long testInt;
						testValueParsed = long.TryParse(testValue, out testInt);
						long constraintInt;
						constraintValueParsed = long.TryParse(ConstraintValue(valueType), out constraintInt);

						// set TestResult
						result =
							((OrEqual ? (testInt.Equals(constraintInt) || testInt > constraintInt) : testInt > constraintInt))
								? Library.Enumerations.eResult.Ok
								: Library.Enumerations.eResult.Error;
						return hasParsedValues;
					}
				case eValueType.PositiveInteger:
				case eValueType.NonNegativeInteger:
					{
						const bool hasParsedValues = true;
						// parse both arguments
						ulong testUint;
						// Comparison is unsigned, so the values range from 0 to ulong.MaxValue
						// without sign issues.
						testValueParsed = ulong.TryParse(testValue, out testUint);
						ulong constraintUint;
						constraintValueParsed = ulong.TryParse(ConstraintValue(valueType), out constraintUint);

						// set TestResult
						result =
							((OrEqual ? (testUint.Equals(constraintUint) || testUint > constraintUint) : testUint > constraintUint))
								? Library.Enumerations.eResult.Ok
								: Library.Enumerations.eResult.Error;
						return hasParsedValues;
					}
				case eValueType.Decimal:
					// Code for valueType == eValueType.Decimal
					{
						const bool hasParsedValues = true;
						ParseAsDecimal(testValue, valueType, out testValueParsed, out constraintValueParsed, out result);
						return hasParsedValues;
					}
				case eValueType.Hexadecimal:
					{
						const bool hasParsedValues = true;
						// parse both arguments
						uint testHex;
						uint constraintHexInt;
						// If either side fails to convert, the result is Error; otherwise the uint
						// values are compared.
						constraintValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(ConstraintValue(valueType), out constraintHexInt);
						testValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(testValue, out testHex);
						if (!testValueParsed || !constraintValueParsed)
						{
							result = Library.Enumerations.eResult.Error;
						}
						else
						{
							// set TestResult
							result =
								((OrEqual ? (testHex.Equals(constraintHexInt) || testHex > constraintHexInt) : (testHex > constraintHexInt)))
								? Library.Enumerations.eResult.Ok
								: Library.Enumerations.eResult.Error;
							return hasParsedValues;
						}
						return hasParsedValues;
					}
				// Unsupported types report false with both flags false and an Error result.
				default:
					{
						const bool hasParsedValues = false;
						testValueParsed = false;
						constraintValueParsed = false;
						result = Library.Enumerations.eResult.Error;
						return hasParsedValues;
					}
			}
		}

		/// <summary>
		/// Parses both sides as invariant-culture doubles and compares them. For example, "2.5e1"
		/// against "24.9" is 25 &gt; 24.9, which gives Ok.
		/// </summary>
		private void ParseAsDecimal(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out Library.Enumerations.eResult result)
		{
			Double testDouble;
			testValueParsed = double.TryParse(testValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out testDouble);

			Double constraintDouble;
			constraintValueParsed = double.TryParse(ConstraintValue(valueType), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out constraintDouble);

			result = (OrEqual ? (testDouble.Equals(constraintDouble) || testDouble > constraintDouble) : testDouble > constraintDouble)
					? Library.Enumerations.eResult.Ok
					: Library.Enumerations.eResult.Error;
		}
	}
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
	/// <summary>
	/// Passes when the test value is non-empty, or, with Negate set, when it is empty. No
	/// constraint is stored and nothing is parsed.
	/// </summary>
	public class HasValue : ValueTest
	{
		private bool Negate { get; set; }

		public HasValue(bool negate = false)
		{
			Negate = negate;
		}

		/// <summary>
		/// Returns an empty string because this test has no constraint value.
		/// </summary>
		public override string ConstraintValue(eValueType vt)
		{
			return string.Empty;
		}

		public override string Description
		{
			get { return Negate ? "Has No Value" : "Has Value"; }
		}

		public override string PassCondition
		{
			get { return (Negate ? "{0} " + ValueDescription + " is empty (has no value)": "{0} " + ValueDescription + " has value (is not empty)"); }
		}

		public override string TestResultMessage
		{
			get { return Description + (Negate ? " Test: Is the " + ValueDescription + " present ({0}) empty?" : " Test: Is the " + ValueDescription + " present ({0}) not empty?"); }
		}

		public override string TestResultMessageShort
		{
			get { return Negate ? ValueDescription + " ({0}) is empty" : ValueDescription + " ({0}) is not empty"; }
		}

		/// <summary>
		/// Returns true for every value type and ignores parseDataWide, with both parse flags
		/// always true. The check is only Length &gt; 0 XOR Negate, so " " counts as having a
		/// value; testValue must be non-null, because Length is read from it.
		/// </summary>
		protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out Library.Enumerations.eResult result,
			bool parseDataWide = false)
		{
			testValueParsed = constraintValueParsed = true;
			result = (testValue.Length > 0 ^ Negate)
						 ? Library.Enumerations.eResult.Ok
						 : Library.Enumerations.eResult.Error;
			return true;
		}
	}
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
	/// <summary>
	/// Passes when the test value lies between the min and max bounds. Each bound is inclusive
	/// unless its exclude flag is set.
	/// </summary>
	public class InclusiveRange : ValueTest
	{
		private readonly bool _excludeLower;
		private readonly bool _excludeUpper;

		private string MaxConstraintValue { get; set; }

		private string MinConstraintValue { get; set; }

		public InclusiveRange(string minConstraint, string maxConstraint, bool excludeLower = false, bool excludeUpper = false)
		{
			MinConstraintValue = minConstraint;
			MaxConstraintValue = maxConstraint;

			_excludeLower = excludeLower;
			_excludeUpper = excludeUpper;
		}

		/// <summary>
		/// Returns a readable phrase rather than a parseable value. The ternaries check
		/// excludeUpper and then excludeLower: with min "1" and max "9", excludeLower alone gives
		/// "greater than 1 and less than or equal to 9", and neither flag gives "1 to 9".
		/// </summary>
		public override string ConstraintValue(eValueType vt)
		{
			return (_excludeLower || _excludeUpper) 
				? (_excludeUpper 
					? (_excludeLower 
						? string.Format("greater than {0} and less than {1}", MinConstraintValue, MaxConstraintValue) 
						: string.Format("greater than or equal to {0} and less than {1}", MinConstraintValue, MaxConstraintValue)) 
					: string.Format("greater than {0} and less than or equal to {1}", MinConstraintValue, MaxConstraintValue))
				: string.Format("{0} to {1}", MinConstraintValue, MaxConstraintValue);
		}

		/// <summary>
		/// Uses the same flag order as ConstraintValue: both flags give "Exclusive Range",
		/// excludeUpper alone gives the exclusive-upper name, and excludeLower alone gives the
		/// exclusive-lower name.
		/// </summary>
		public override string Description
		{
			get { return (_excludeLower || _excludeUpper) 
							  ? (_excludeUpper 
								? (_excludeLower 
									? "Exclusive Range" 
									: "Inclusive Range with Exclusive Upper Bound") 
								: "Inclusive Range with Exclusive Lower Bound")
					 			 : "Inclusive Range"; }
		}

		/// <summary>
		/// Embeds the lower-cased Description, giving text such as "within the inclusive range with
		/// exclusive upper bound ({2}) of{1}values".
		/// </summary>
		public override string PassCondition
		{
			get { return ("the " + ValueDescription + " of ({0}) is within the " + Description.ToLower() + " ({2}) of{1}values"); }
		}

		public override string TestResultMessage
		{
			get { return Description + (" Test: Is the " + ValueDescription + " present ({0}) within the " + Description.ToLower() + " ({2}) of{1}values?"); }
		}

		public override string TestResultMessageShort
		{
			get { return ValueDescription + " ({0}) is in " + Description.ToLower() + " ({2}) of{1}values"; }
		}

		public string ExpectedValueInvalidTypeMessage
		{
			get { return "Expected value range ({0}) is not a range of valid {1} types."; }
		}

		/// <summary>
		/// Parses the test value and both bounds. constraintValueParsed is true only when both
		/// bounds parse, and the return value says whether the type is handled.
		/// </summary>
		protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out Library.Enumerations.eResult result, bool parseDataWide = false)
		{
			bool minConstraintValueParsed;
			bool maxConstraintValueParsed;
			if (parseDataWide && CanParseWide.Contains(valueType))
			{
				// ParseAsDecimal returns the min-bound flag and passes the max-bound flag out, and
				// the two are ANDed here.
				minConstraintValueParsed = ParseAsDecimal(testValue, out testValueParsed, out result, out maxConstraintValueParsed);
				constraintValueParsed = minConstraintValueParsed && maxConstraintValueParsed;
				return true; // isTestTypeSupported
			}

			switch (valueType)
			{
				case eValueType.Integer:
					{
						const bool isTestTypeSupported = true;
						// parse all arguments
						long testInt;
						testValueParsed = long.TryParse(testValue, out testInt);
						long minConstraintInt;
						// With min 1, max 9 and excludeUpper, a test of 9 fails 9 < 9 and gives
						// Error, while 1 passes 1 >= 1. If min is above max, no value meets both
						// checks.
						minConstraintValueParsed = long.TryParse(MinConstraintValue, out minConstraintInt);
						long maxConstraintInt;
						maxConstraintValueParsed = long.TryParse(MaxConstraintValue, out maxConstraintInt);

						// set TestResult
						result =
							(((_excludeUpper ? (testInt < maxConstraintInt) : (testInt <= maxConstraintInt)) && (_excludeLower ? (testInt > minConstraintInt) : (testInt >= minConstraintInt)))
								? Library.Enumerations.eResult.Ok
								: Library.Enumerations.eResult.Error);

						// The bound flags are combined after the comparison, which is evaluated
						// either way.
						constraintValueParsed = minConstraintValueParsed && maxConstraintValueParsed;
						return isTestTypeSupported;
					}
				case eValueType.PositiveInteger:
				case eValueType.NonNegativeInteger:
					{
						const bool isTestTypeSupported = true;
						// parse all arguments
						ulong testPositiveInt;
						// Unsigned parsing applies to the test value and both bounds, so a
						// negative bound fails to parse.
						testValueParsed = ulong.TryParse(testValue, out testPositiveInt);
						ulong minConstraintPositiveInt;
						minConstraintValueParsed = ulong.TryParse(MinConstraintValue, out minConstraintPositiveInt);
						ulong maxConstraintPositiveInt;
						maxConstraintValueParsed = ulong.TryParse(MaxConstraintValue, out maxConstraintPositiveInt);

						// set TestResult
						result =
							(((_excludeUpper ? (testPositiveInt < maxConstraintPositiveInt) : (testPositiveInt <= maxConstraintPositiveInt))
								&& (_excludeLower ? (testPositiveInt > minConstraintPositiveInt) : (testPositiveInt >= minConstraintPositiveInt)))
								? Library.Enumerations.eResult.Ok
								: Library.Enumerations.eResult.Error);

						constraintValueParsed = minConstraintValueParsed && maxConstraintValueParsed;
						return isTestTypeSupported;
					}
				case eValueType.Decimal:
					{
						const bool isTestTypeSupported = true;
						minConstraintValueParsed = ParseAsDecimal(testValue, out testValueParsed, out result, out maxConstraintValueParsed);
						constraintValueParsed = minConstraintValueParsed && maxConstraintValueParsed;
						return isTestTypeSupported; // isTestTypeSupported
					}
				case eValueType.Hexadecimal:
					{
						const bool isTestTypeSupported = true;
						// parse all arguments
						uint testHex;
						uint minConstraintHex;
						// Both bounds are converted before the test value; if any of the three
						// fails, the result is Error.
						minConstraintValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(MinConstraintValue, out minConstraintHex);

						uint maxConstraintHex;
						maxConstraintValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(MaxConstraintValue, out maxConstraintHex);

						testValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(testValue, out testHex);
						if (!testValueParsed || !minConstraintValueParsed || !maxConstraintValueParsed)
						{
							result = Library.Enumerations.eResult.Error;
						}
						else
						
						result =
							(((_excludeUpper ? (testHex < maxConstraintHex) : (testHex <= maxConstraintHex))
										 && (_excludeLower ? (testHex > minConstraintHex) : (testHex >= minConstraintHex)))
									? Library.Enumerations.eResult.Ok
									: Library.Enumerations.eResult.Error);

						constraintValueParsed = minConstraintValueParsed && maxConstraintValueParsed;
						return isTestTypeSupported;
					}
				// Unsupported types report false, with every flag cleared and an Error result.
				default:
					{
						const bool isTestTypeSupported = false;
						testValueParsed = false;
						constraintValueParsed = minConstraintValueParsed = maxConstraintValueParsed = false;
						result = Library.Enumerations.eResult.Error;
						return isTestTypeSupported;
					}
			}
		}

		/// <summary>
		/// Parses the test value and both bounds as invariant-culture doubles, returns the
		/// min-bound flag, and passes the max-bound flag out. For example, min "0.5" and max
		/// "1,000" give the bounds 0.5 and 1000.
		/// </summary>
		private bool ParseAsDecimal(string testValue, out bool testValueParsed, out Library.Enumerations.eResult result, out bool maxConstraintValueParsed)
		{
			bool minConstraintValueParsed;
			Double testDouble;
			testValueParsed = double.TryParse(testValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out testDouble);

			Double minConstraintDouble;
			minConstraintValueParsed = double.TryParse(MinConstraintValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out minConstraintDouble);

			Double maxConstraintDouble;
			maxConstraintValueParsed = double.TryParse(MaxConstraintValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out maxConstraintDouble);

			result =
				(((_excludeUpper ? (testDouble < maxConstraintDouble) : (testDouble <= maxConstraintDouble)) && (_excludeLower ? (testDouble > minConstraintDouble) : (testDouble >= minConstraintDouble)))
								? Library.Enumerations.eResult.Ok
								: Library.Enumerations.eResult.Error);
			return minConstraintValueParsed;
		}
	}
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
	/// <summary>
	/// Mirror of GreaterThan: passes when the test value is strictly below the constraint, or, with
	/// OrEqual set, when it is at or below it.
	/// </summary>
	public class LessThan : ValueTest
	{
		private string Constraint { get; set; }

		private bool OrEqual { get; set; }

		public LessThan(string constraintValue, bool orEqual = false)
		{
			Constraint = constraintValue;
			OrEqual = orEqual;
		}

		public override string ConstraintValue(eValueType vt)
		{
			return Constraint;
		}

		public override string Description
		{
			get { return OrEqual ? "Less Than or Equal To" : "Less Than" ; }
		}

		public override string PassCondition
		{
			get { return (OrEqual ? "the " + ValueDescription + " of ({0}) is less than or equal to the maximum{1}value ({2})" : "the " + ValueDescription + " of ({0}) is less than the maximum{1}value ({2})"); }
		}

		public override string TestResultMessage
		{
			get { return Description + (OrEqual ? " Test: Is the " + ValueDescription + " present ({0}) less than or equal to the maximum{1}value ({2})?" : " Test: Is the " + ValueDescription + " present ({0}) less than the maximum{1}value ({2})?"); }
		}

		public override string TestResultMessageShort
		{
			get { return OrEqual ? ValueDescription + " ({0}) <={1}value ({2})" : ValueDescription + " ({0}) <{1}value ({2})"; }
		}

		/// <summary>
		/// Parses both sides by value type and returns true for the four numeric types; any other
		/// type, including String, returns false.
		/// </summary>
		protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out Library.Enumerations.eResult result,
			bool parseDataWide = false)
		{
			if (parseDataWide && CanParseWide.Contains(valueType))
			{
				ParseAsDecimal(testValue, valueType, out testValueParsed, out constraintValueParsed, out result);
				return true; // isDefinedForEnum
			}


			switch (valueType)
			{
				case eValueType.Integer:
					{
						const bool isDefinedForEnum = true;
						long testInt;
						testValueParsed = long.TryParse(testValue, out testInt);

						long constraintInt;
						constraintValueParsed = long.TryParse(ConstraintValue(valueType), out constraintInt);

						// With OrEqual, "equal or less" amounts to <=. For example, a test of -3
						// against 0 is Ok in both modes, while 0 against 0 passes only with
						// OrEqual.
						result =
							(OrEqual ? (testInt.Equals(constraintInt) || testInt < constraintInt) : testInt < constraintInt)
											 ? Library.Enumerations.eResult.Ok
											 : Library.Enumerations.eResult.Error;
						return isDefinedForEnum;
					}
				case eValueType.PositiveInteger:
				case eValueType.NonNegativeInteger:
					{
						const bool isDefinedForEnum = true;
						ulong testPositiveInt;
						// Unsigned parsing means a test of "-1" fails to parse rather than
						// comparing as less than the constraint.
						testValueParsed = ulong.TryParse(testValue, out testPositiveInt);

						ulong constraintPositiveInt;
						constraintValueParsed = ulong.TryParse(ConstraintValue(valueType), out constraintPositiveInt);

						result =
							(OrEqual ? (testPositiveInt.Equals(constraintPositiveInt) || testPositiveInt < constraintPositiveInt) : testPositiveInt < constraintPositiveInt)
											 ? Library.Enumerations.eResult.Ok
											 : Library.Enumerations.eResult.Error;
						return isDefinedForEnum;
					}
				case eValueType.Decimal:
					// Code for valueType == eValueType.Decimal
					{
						const bool isDefinedForEnum = true;
						ParseAsDecimal(testValue, valueType, out testValueParsed, out constraintValueParsed, out result);
						return isDefinedForEnum;
					}
				case eValueType.Hexadecimal:
					{
						const bool hasParsedValues = true;
						uint testHex;
						uint constraintHexInt;

						// If either side fails to convert, the result is Error; otherwise the uint
						// values are compared.
						constraintValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(ConstraintValue(valueType), out constraintHexInt);
						testValueParsed = Library.Ascii.AsciiEncodedHexStringToUint(testValue, out testHex);
						if (!testValueParsed || !constraintValueParsed)
						{
							result = Library.Enumerations.eResult.Error;
						}
						else
							result =
								(OrEqual ? (testHex.Equals(constraintHexInt) || testHex < constraintHexInt) : testHex < constraintHexInt)
												 ? Library.Enumerations.eResult.Ok
												 : Library.Enumerations.eResult.Error;
						return hasParsedValues;
					}
				// Unsupported types report false with both flags false and an Error result.
				default:
					{
						const bool isDefinedForEnum = false;
						testValueParsed = false;
						constraintValueParsed = false;
						result = Library.Enumerations.eResult.Error;
						return isDefinedForEnum;
					}
			}
		}

		/// <summary>
		/// Parses both sides as invariant-culture doubles with thousands separators allowed, then
		/// applies &lt; or &lt;= according to OrEqual.
		/// </summary>
		private void ParseAsDecimal(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out Library.Enumerations.eResult result)
		{
			Double testDouble;
			testValueParsed = double.TryParse(testValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out testDouble);
			Double constraintDouble;
			constraintValueParsed = double.TryParse(ConstraintValue(valueType), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out constraintDouble);

			result =
				(OrEqual ? (testDouble.Equals(constraintDouble) || testDouble < constraintDouble) : testDouble < constraintDouble)
					? Library.Enumerations.eResult.Ok
					: Library.Enumerations.eResult.Error;
		}
	}
}
