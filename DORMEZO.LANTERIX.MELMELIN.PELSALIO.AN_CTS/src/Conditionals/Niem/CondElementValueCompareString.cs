using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

// ReSharper disable CheckNamespace

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem
{
	/// <summary>
	/// <para>If negate is false, make sure that at least one of the values matches the compare value.
	/// If negate is true, make sure that none of the elements has the compare value as its value.
	/// </para>
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(ConditionalMessage))]
	public class CondElementValueCompareString : IConditional
	{
		private readonly string _compareVal;
		private readonly bool _negate;
		private readonly bool _passIfAnyValid;
		private readonly List<ValueElement> _theElements = new List<ValueElement>();
		private readonly Xml_Information _theElementInfo;

		/// <summary>
		/// Compare the elements with the compare value to see if the elements have that value.
		/// </summary>
		/// <param name="elementInfo">The element name.</param>
		/// <param name="elements">The list of value elements.</param>
		/// <param name="compareVal">The value to check for.</param>
		/// <param name="passIfAnyValid">A flag to tell whether all the elements must match the value or if
		/// at least one element matching passes.</param>
		/// <param name="negate">A flag to tell whether to negate the results or not.</param>
		public CondElementValueCompareString(Xml_Information elementInfo, IEnumerable<ValueElement> elements,
			string compareVal, bool passIfAnyValid, bool negate = false)
		{
			_theElementInfo = elementInfo;
			// Null entries are dropped here so the Select and Status lambdas never call
			// GetValueString on null.
			if(elements != null)
				_theElements.AddRange(elements.Where(e => e != null));
			_compareVal = compareVal;
			_negate = negate;
			_passIfAnyValid = passIfAnyValid;
		}

		/// <summary>
		/// Compare an element with the compare value to see if the element has that value.
		/// </summary>
		/// <param name="elementInfo">The element name.</param>
		/// <param name="element">The value element.</param>
		/// <param name="compareVal">The value to check for.</param>
		/// <param name="negate">A flag to tell whether to negate the results or not.</param>
		public CondElementValueCompareString(Xml_Information elementInfo, ValueElement element, string compareVal,
			bool negate = false)
		{
			_theElementInfo = elementInfo;
			if(element != null) _theElements.Add(element);
			_compareVal = compareVal;
			_negate = negate;
			// A single element has no any/all distinction, so the flag is fixed to false.
			_passIfAnyValid = false;
		}

		/// <summary>
		/// For serialization.
		/// </summary>
		public CondElementValueCompareString() {}

		/// <summary>
		/// The conditional message that will be displayed to the user if a message isn't provided.
		/// The [0] is the element name.
		/// </summary>
		private ConditionalMessage CondMessage
		{
			get
			{
				// One or no element reports as a single-value check even if passIfAnyValid was
				// set, so the message wording ignores the flag in that case.
				eCondType theCondType = _theElements.Count <= 1 ? eCondType.Single : _passIfAnyValid
					? eCondType.Any : eCondType.All;
				return new ConditionalMessage(theCondType, _negate);
			}
		}

		/// <summary>
		/// The description of the assertions that will be used if they don't provide one.
		/// </summary>
		public string PassDescription
		{
			get
			{
				// Throws if elementInfo was passed as null.
				string elementName = String.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);
				string theFormat = CondMessage.EqualValue;
				return String.Format(theFormat, elementName, _compareVal);
			}
		}

		/// <summary>
		/// The list of information in the statement that the user should see if the statement passes.
		/// </summary>
		public List<string> ListResults
		{
			get
			{
				string elementName = "<" + _theElementInfo.FullyQualifiedElementName + ">";
				string result = CsvFormat.GetCsvFromList(_theElements.Select(e => e.GetValueString(e.AllowWhiteSpace))
					.ToList(), true);
				var retVal = new List<string>
				{
					result == String.Empty ? String.Format(ConditionalMessage.StatementNotPresent, elementName) :
						String.Format(CondMessage.StatementDisplayValue, elementName, result)
				};
				return retVal;
			}
		}

		/// <summary>
		/// Check if the matches pass or fail.
		/// </summary>
		public bool Status
		{
			get
			{
				// An empty list fails whatever the negate and passIfAnyValid flags say, so a
				// missing element never passes even a negated check.
				if(_theElements.Count == 0) return false;
				// With passIfAnyValid and negate, one element that differs from the compare value
				// is enough to pass, so "none match" is only enforced when passIfAnyValid is
				// false.
				bool retVal = _passIfAnyValid ? (_negate // Do none valid?
					? _theElements.ToList().Any(e => AssertTest.Equal(eLevel.L2, String.Empty,
						e.GetValueString(e.AllowWhiteSpace), _compareVal).Results != eResult.Ok)
					: _theElements.ToList().Any(e => AssertTest.Equal(eLevel.L2, String.Empty,
						e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok))
					: (_negate // All valid
						? _theElements.ToList()
							.All(e => AssertTest.Equal(eLevel.L2, String.Empty,
								e.GetValueString(e.AllowWhiteSpace), _compareVal).Results != eResult.Ok)
						: _theElements.ToList().All(e => AssertTest.Equal(eLevel.L2, String.Empty,
							e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok));
				return retVal;
			}
		}
	}
}
