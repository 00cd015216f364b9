/*
 * Checks whether the value of one or more first elements is equal to, greater than or less than
 * the value of a second element, and describes that check for reports. Status parses the second
 * value as a double or uint, then runs an equality test and an ordering test over the first
 * elements, requiring all or any of them to pass. PassDescription states the rule, and ListResults
 * shows the values found, with CondMessage choosing Single, Any or All wording from the element
 * count. Negation inverts each per-element test but keeps the same All or Any join across
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals
{
	[XmlInclude(typeof (ConditionalMessage))]
	public class CondElementsValueCompare : IConditional
	{
		/// <summary>
		/// The sign picks the relation: positive means greater than, zero means equal to, and
		/// negative means less than.
		/// </summary>
		private readonly int _compareType;
		/// <summary>
		/// When true, the second value is parsed as a double, otherwise as a uint; the ordering
		/// tests compare the first values against that parsed number.
		/// </summary>
		private readonly bool _doubleType;
		private readonly bool _equalToPasses;
		private readonly bool _negate;
		/// <summary>
		/// True lets one passing first element satisfy the check; false requires every first
		/// element to pass.
		/// </summary>
		private readonly bool _passIfAnyValid;

		private readonly List<ValueElement> _theFirstElements = new List<ValueElement>();
		private readonly ValueElement _secondElement;
		private readonly Xml_Information _theFirstEleInfo;
		private readonly Xml_Information _theSecondEleInfo;

		public CondElementsValueCompare(Xml_Information firstEleInfo, Xml_Information secondEleInfo,
			IEnumerable<ValueElement> firstElements, ValueElement secondElement, int compareType,
			bool passIfAnyValid, bool equalToPasses = true, bool doubleType = false, bool negate = false)
		{
			_theFirstEleInfo = firstEleInfo;
			if (firstElements != null)
			{
				// Null entries are dropped, so input holding only nulls leaves the list empty, and
				// Status then returns false.
				_theFirstElements.AddRange(firstElements.Where(e => e != null));
			}
			_compareType = compareType;
			_equalToPasses = equalToPasses;
			_theSecondEleInfo = secondEleInfo;
			_secondElement = secondElement;
			_negate = negate;
			_passIfAnyValid = passIfAnyValid;
			_doubleType = doubleType;
		}

		public CondElementsValueCompare(Xml_Information firstEleInfo, Xml_Information secondEleInfo,
			ValueElement firstElement, ValueElement secondElement, int compareType,
			bool equalToPasses = true, bool doubleType = false, bool negate = false)
		{
			_theFirstEleInfo = firstEleInfo;
			if (firstElement != null)
			{
				_theFirstElements.Add(firstElement);
			}
			_compareType = compareType;
			_equalToPasses = equalToPasses;
			_theSecondEleInfo = secondEleInfo;
			_secondElement = secondElement;
			_negate = negate;
			// A single first element always takes the all-elements path.
			_passIfAnyValid = false;
			_doubleType = doubleType;
		}

		/// <summary>
		/// Leaves every field at its default and the first-element list empty.
		/// </summary>
		public CondElementsValueCompare()
		{
		}

		private ConditionalMessage CondMessage
		{
			get
			{
				// Zero or one first element gives Single wording; with two or more,
				// _passIfAnyValid picks Any over All.
				eCondType x = _theFirstElements.Count > 1
					? _passIfAnyValid ? eCondType.Any : eCondType.All
					: eCondType.Single;
				return new ConditionalMessage(x, _negate);
			}
		}

		public string PassDescription
		{
			get
			{
				string f = string.Format("<{0}>", _theFirstEleInfo.FullyQualifiedElementName);
				string s = string.Format("<{0}>", _theSecondEleInfo.FullyQualifiedElementName);
				// Example: compareType 1 with equalToPasses and negate both true gives "<A> value
				// is not greater than or equal to <B> value"; "or equal to" is never appended to
				// an equality check.
				string x = _compareType > 0
					? "greater than"
					: _compareType == 0
						? "equal to"
						: "less than";
				if (_equalToPasses && _compareType != 0)
				{
					x += " or equal to";
				}

				if (_negate)
				{
					x = "not " + x;
				}
				return string.Format("{0} value is {1} {2} value", f, x, s);
			}
		}

		public List<string> ListResults
		{
			get
			{
				string f = "<" + _theFirstEleInfo.FullyQualifiedElementName + ">";
				string s = "<" + _theSecondEleInfo.FullyQualifiedElementName + ">";
				// The first values are joined as CSV, and an empty result, as with no first
				// elements, reports the first element as not present.
				string x = CsvFormat.GetCsvFromList(
					new List<string>(_theFirstElements.Select(e => e.GetValueString(e.AllowWhiteSpace))), true);
				string h = x == string.Empty
					? string.Format(ConditionalMessage.StatementNotPresent, f)
					: string.Format(CondMessage.StatementDisplayValue, f, x);
				string sv;
				// A missing second element and a second element with an empty value get different
				// messages.
				if (_secondElement == null)
				{
					sv = string.Format(ConditionalMessage.StatementNotPresent, s);
				}
				else
				{
					string j = _secondElement.GetValueString(_secondElement.AllowWhiteSpace);
					sv = j == string.Empty
						? string.Format(CondMessage.StatementNoValue, s)
						: string.Format(CondMessage.StatementDisplayValue, s, j);
				}
				return new List<string> { h, sv };
			}
		}

		public bool Status
		{
			get
			{
				// Without both sides there is nothing to compare, so the check fails.
				if (_theFirstElements.Count == 0 || _secondElement == null)
				{
					return false;
				}
				bool b = false;
				double d = 0;
				uint u = 0;
				// If the second value fails to parse, v is false, and Status returns false
				// whatever the other settings are.
				bool v = _doubleType
					? _secondElement.GetValueDouble(out d)
					: _secondElement.GetValueUint(out u);
				// Boxes whichever number was parsed so that the same ordering calls serve both
				// numeric types.
				ValueType val = _doubleType ? d : u;
				if (v)
				{
					if (_equalToPasses)
					{
						// Equality is given the two value strings, not the parsed numbers;
						// negated, all or any first elements must differ from the second value
						// instead of matching it.
						b = !_passIfAnyValid
							? !_negate
								? _theFirstElements.All(
									e =>
										AssertTest.Equal(eLevel.L3, string.Empty, e.GetValueString(e.AllowWhiteSpace),
											_secondElement.GetValueString(_secondElement.AllowWhiteSpace)).Results == eResult.Ok)
								: _theFirstElements.All(
									e =>
										AssertTest.Equal(eLevel.L3, string.Empty, e.GetValueString(e.AllowWhiteSpace),
											_secondElement.GetValueString(_secondElement.AllowWhiteSpace)).Results != eResult.Ok)
							: !_negate
								? _theFirstElements.Any(
									e =>
										AssertTest.Equal(eLevel.L3, string.Empty, e.GetValueString(e.AllowWhiteSpace),
											_secondElement.GetValueString(_secondElement.AllowWhiteSpace)).Results == eResult.Ok)
								: _theFirstElements.Any(
									e =>
										AssertTest.Equal(eLevel.L3, string.Empty, e.GetValueString(e.AllowWhiteSpace),
											_secondElement.GetValueString(_secondElement.AllowWhiteSpace)).Results != eResult.Ok);
					}
					// The ordering test runs only if equality did not already pass, so greater or
					// equal means either check may succeed. Negated, both checks must succeed, so it
					// runs only if the negated equality check passed or did not run.
					if ((_negate ? b || !_equalToPasses : !b) && _compareType != 0)
					{
						// The ordering result replaces b. Example: all-mode with compareType 1,
						// first values 5 and 7 against 6 gives false, because 5 is neither equal
						// to nor greater than 6.
						if (_compareType > 0)
						{
							b = !_passIfAnyValid
								? !_negate
									? _theFirstElements
										.All(e => AssertTest.GreaterThan(eLevel.L3, string.Empty, e.GetValueString(e.AllowWhiteSpace), val).Results == eResult.Ok)
									: _theFirstElements
										.All(e => AssertTest.GreaterThan(eLevel.L3, string.Empty, e.GetValueString(e.AllowWhiteSpace), val).Results != eResult.Ok)
								: !_negate
									? _theFirstElements
										.Any(e => AssertTest.GreaterThan(eLevel.L3, string.Empty, e.GetValueString(e.AllowWhiteSpace), val).Results == eResult.Ok)
									: _theFirstElements
										.Any(e => AssertTest.GreaterThan(eLevel.L3, string.Empty, e.GetValueString(e.AllowWhiteSpace), val).Results != eResult.Ok)
								;
						}
						else
						{
							// Any negative compareType lands here, so -1 and -5 both mean less
							// than.
							b = !_passIfAnyValid
								? !_negate
									? _theFirstElements
										.All(e => AssertTest.LessThan(eLevel.L3, string.Empty, e.GetValueString(e.AllowWhiteSpace), val).Results == eResult.Ok)
									: _theFirstElements
										.All(e => AssertTest.LessThan(eLevel.L3, string.Empty, e.GetValueString(e.AllowWhiteSpace), val).Results != eResult.Ok)
								: !_negate
									? _theFirstElements
										.Any(e => AssertTest.LessThan(eLevel.L3, string.Empty, e.GetValueString(e.AllowWhiteSpace), val).Results == eResult.Ok)
									: _theFirstElements
										.Any(e => AssertTest.LessThan(eLevel.L3, string.Empty, e.GetValueString(e.AllowWhiteSpace), val).Results != eResult.Ok);
						}
					}
				}
				return b;
			}
		}
	}
}
