/*
 * Checks whether the values of one or more value elements fall inside an inclusive minimum–maximum
 * range, and builds the messages that describe the check and its outcome. The constructors collect
 * the non-null elements and fix two settings: whether one element or all of them must pass, and
 * whether the test is negated. Status runs AssertTest.InclusiveRange on each element's value
 * string and combines the outcomes with Any or All. CondMessage chooses single, any or all wording
 * from the element count and the mode, and PassDescription and ListResults format that wording. No
 * field changes after construction.
 */
#region Domain/National/Project Usings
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
#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals
{
	/// <summary>
	///     Summary description for CondElementValueInclusiveRange
	/// </summary>
	[XmlInclude(typeof(ConditionalMessage))]
	public class CondElementValueInclusiveRange : IConditional
	{
		#region Private Fields
		private readonly ValueType _maxValue;
		private readonly ValueType _minValue;
		private readonly bool _negate;
		/// <summary>
		/// True means one qualifying element is enough (Any); false means every element must
		/// qualify (All). _negate turns each element's test into "outside the range".
		/// </summary>
		private readonly bool _passIfAnyInRange;
		private readonly Xml_Information _theElementInfo;
		private readonly List<ValueElement> _theElementList = new List<ValueElement>();
		#endregion Private Fields

		#region Public Constructors

		public CondElementValueInclusiveRange(Xml_Information elementInfo, IEnumerable<ValueElement> elementList, ValueType min, ValueType max, bool passIfAnyInRange, bool negate = false)
		{
			_theElementInfo = elementInfo;

			_minValue = min;
			_maxValue = max;
			if (elementList != null)
			{
				// Nulls are dropped here, so Status and ListResults can call GetValueString on
				// every entry without a check.
				_theElementList.AddRange(elementList.Where(e => e != null));
			}
			_passIfAnyInRange = passIfAnyInRange;
			_negate = negate;
		}

		public CondElementValueInclusiveRange(Xml_Information elementInfo, ValueElement element, ValueType min, ValueType max, bool negate = false)
		{
			_theElementInfo = elementInfo;

			_minValue = min;
			_maxValue = max;
			if (element != null)
			{
				_theElementList.Add(element);
			}
			// With one element, Any and All give the same result, and CondMessage uses Single
			// wording whenever the count is 0 or 1.
			_passIfAnyInRange = false;
			_negate = negate;
		}

		public CondElementValueInclusiveRange()
		{
		}
		#endregion Public Constructors

		#region Private Properties

		private ConditionalMessage CondMessage
		{
			get
			{
				// Example: three elements with _passIfAnyInRange true give Any, and with it false
				// give All; a single element gives Single in either mode.
				eCondType cond = _theElementList.Count <= 1 ? eCondType.Single : _passIfAnyInRange ? eCondType.Any : eCondType.All;
				return new ConditionalMessage(cond, _negate);
			}
		}

		#endregion Private Properties

		#region Implementation of IConditional

		public string PassDescription
		{
			get
			{
				string tn = $"<{_theElementInfo.FullyQualifiedElementName}>";
				string cmn = CondMessage.InclusiveRange;
				// In the format, placeholder 0 is the element name, 1 is _minValue and 2 is
				// _maxValue.
				return string.Format(cmn, tn, _minValue, _maxValue);
			}
		}

		public List<string> ListResults
		{
			get
			{
				string tn = $"<{_theElementInfo.FullyQualifiedElementName}>";
				if (_theElementList.Count == 0)
				{
					return new List<string>
					{
						string.Format(ConditionalMessage.StatementNotPresent, tn)
					};
				}
				string csv = _theElementList.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList().GetCsvFromList(true);
				string cmn = ConditionalMessage.StatementNotPresent;
				string cmv = CondMessage.StatementDisplayValue;

				// If the joined values come back as an empty string, the element is reported as
				// not present even though the list has entries.
				string savedMessage = csv == string.Empty ? string.Format(cmn, tn) : string.Format(cmv, tn, csv);
				return new List<string>
				{
					savedMessage
				};
			}
		}

		public bool Status
		{
			get
			{
				if (_theElementList.Count == 0)
				{
					// An empty list fails whether or not the test is negated.
					return false;
				}

				// Example with range 1–10 and values "3" and "12": any gives true, all gives
				// false, negated any gives true because 12 is outside, and negated all gives
				// false. The test name is left empty because only the Results outcome is read.
				bool flag = _passIfAnyInRange
					? _negate
						? _theElementList.Any(e => AssertTest.InclusiveRange(eLevel.L1, "", e.GetValueString(e.AllowWhiteSpace), _minValue, _maxValue).Results != eResult.Ok)
						: _theElementList.Any(e => AssertTest.InclusiveRange(eLevel.L1, "", e.GetValueString(e.AllowWhiteSpace), _minValue, _maxValue).Results == eResult.Ok)
					: _negate
						? _theElementList.All(e => AssertTest.InclusiveRange(eLevel.L1, "", e.GetValueString(e.AllowWhiteSpace), _minValue, _maxValue).Results != eResult.Ok)
						: _theElementList.All(e => AssertTest.InclusiveRange(eLevel.L1, "", e.GetValueString(e.AllowWhiteSpace), _minValue, _maxValue).Results == eResult.Ok);
				return flag;
			}
		}

		#endregion Implementation of IConditional
	}
}
