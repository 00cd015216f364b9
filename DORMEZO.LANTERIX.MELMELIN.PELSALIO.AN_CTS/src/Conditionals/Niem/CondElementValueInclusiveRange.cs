/*
 * Checks whether the values of one or more captured elements fall inside an inclusive
 * minimum–maximum range and reports the outcome through the IConditional members. A constructor
 * fixes the element list, the bounds and the any/all and negate flags. Status then runs
 * AssertTest.InclusiveRange on each value, while PassDescription and ListResults build the
 * expected-rule and actual-value text, both worded through the private CondMessage.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem
{
    [XmlInclude(typeof(ConditionalMessage))]
    public class CondElementValueInclusiveRange : IConditional
    {
        private readonly ValueType _maxValue;
        private readonly ValueType _minValue;
        /// <summary>
        /// Null entries from the caller are dropped on construction, so every stored element can be
        /// read without a null check.
        /// </summary>
        private readonly List<ValueElement> _theElementList = new List<ValueElement>();

        private readonly bool _negate;
        /// <summary>
        /// The single-element constructor sets this to false, so one element is tested with All,
        /// which gives the same result as testing that element alone.
        /// </summary>
        private readonly bool _passIfAnyInRange;
        private readonly Xml_Information _theElementInfo;

        #region Constructors

        public CondElementValueInclusiveRange
        (
            Xml_Information elementInfo,
            IEnumerable<ValueElement> elementList,
            ValueType min,
            ValueType max,
            bool passIfAnyInRange,
            bool negate = false
        )
        {
            _theElementInfo = elementInfo;
            _minValue = min;
            _maxValue = max;
            // A null list leaves the condition with no elements, which makes Status false and
            // ListResults report the element as not present.
            if (elementList != null)
                _theElementList.AddRange(elementList.Where(e => e != null));
            _passIfAnyInRange = passIfAnyInRange;
            _negate = negate;
        }

        public CondElementValueInclusiveRange
        (
            Xml_Information elementInfo,
            ValueElement element,
            ValueType min,
            ValueType max,
            bool negate = false
        )
        {
            _theElementInfo = elementInfo;
            _minValue = min;
            _maxValue = max;
            if (element != null)
                _theElementList.Add(element);
            _passIfAnyInRange = false;
            _negate = negate;
        }


        public CondElementValueInclusiveRange()
        {
        }

        #endregion

        private ConditionalMessage CondMessage
        {
            get
            {
                // Wording follows the element count as well as the flag: three elements with the
                // any flag give Any, but one element gives Single even with the flag set.
                var ct =
                    _theElementList.Count <= 1
                        ? eCondType.Single
                        : _passIfAnyInRange
                            ? eCondType.Any
                            : eCondType.All;
                return new ConditionalMessage(ct, _negate);
            }
        }

        #region IConditional Members

        public string PassDescription
        {
            get
            {
                string elementName = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);
                string format = CondMessage.InclusiveRange;

                // The bracketed name is argument 0 and the bounds are arguments 1 and 2, so
                // element X with bounds 1 and 10 formats "<X>", 1 and 10.
                return string.Format(format, elementName, _minValue, _maxValue);
            }
        }

        public List<String> ListResults
        {
            get
            {
                string elementName = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);

                if (_theElementList.Count == 0)
                    return new List<string> { string.Format(ConditionalMessage.StatementNotPresent, elementName) };

                // Each value is read with that element's own whitespace setting, as Status reads
                // it, so the listed values are the ones that were tested.
                string csv = CsvFormat.GetCsvFromList(_theElementList.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList(), true);
                // An empty CSV is reported the same way as a missing element.
                String s =
                    csv == string.Empty
                        ? string.Format(ConditionalMessage.StatementNotPresent, elementName)
                        : string.Format(CondMessage.StatementDisplayValue, elementName, csv);
                return new List<string> { s };
            }
        }


        public bool Status
        {
            get
            {
                // An empty list fails even when negated, so a negated range check never passes
                // when there is no data.
                if (_theElementList.Count == 0)
                    return false; // no results means no matches, so any, all or need to pass until a "no" to have passed

                bool result;

                // The flags give four tests: any passes if some value is in range, any plus negate
                // if some value is out of range, all if every value is in range, all plus negate
                // if every value is out of range. Example: values 5 and 20 with range 1..10 pass
                // both any forms and fail both all forms.
                if (_passIfAnyInRange)
                {
                    if (_negate)
                        result =
                            _theElementList.ToList().Any(
                                e =>
                                    AssertTest.InclusiveRange(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _minValue,
                                        _maxValue).Results != eResult.Ok);
                    else
                        result =
                            _theElementList.ToList().Any(
                                e =>
                                    AssertTest.InclusiveRange(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _minValue,
                                        _maxValue).Results == eResult.Ok);
                }
                else
                {
                    if (_negate)
                        result =
                            _theElementList.ToList().All(
                                e =>
                                    AssertTest.InclusiveRange(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _minValue,
                                        _maxValue).Results != eResult.Ok);
                    else
                        result =
                            _theElementList.ToList().All(
                                e =>
                                    AssertTest.InclusiveRange(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _minValue,
                                        _maxValue).Results == eResult.Ok);
                }

                return result;
            }
        }

        #endregion
    }
}
