/*
 * Evaluates a condition that compares the string values of one or more value elements with an
 * expected string, and reports a pass description, a display of the actual values and a pass/fail
 * status. The constructors store the element info, the non-null elements, the expected string, the
 * any/all choice and the negate flag, and the three interface members only read these fields.
 * CondMessage derives the message wording from the element count and the any/all flag.
 * PassDescription and ListResults fill that wording with the element's name in angle brackets.
 * Status runs AssertTest.Equal on each element's value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals
{
    [XmlInclude(typeof(ConditionalMessage))]
    public class CondElementValueStringEquals : IConditional
    {
        private readonly string _expectedStringValue = string.Empty;
        private readonly bool _negate;
        /// <summary>
        /// When true, Status needs only one element to satisfy the comparison, negated or not; when
        /// false, every element must.
        /// </summary>
        private readonly bool _passIfAnyEqual;
        private readonly List<ValueElement> _theElementList = new List<ValueElement>();
        private readonly Xml_Information _theElementInfo;

        public CondElementValueStringEquals(Xml_Information elementInfo, IEnumerable<ValueElement> elementList, string expected, bool passIfAnyEqual, bool negate = false)
        {
            _theElementInfo = elementInfo;
            _expectedStringValue = expected;
            // Null entries are dropped so the lambdas in ListResults and Status never receive a
            // null element; a null sequence leaves the list empty, which makes Status false.
            if (elementList != null) _theElementList.AddRange(elementList.Where(e => e != null));
            _passIfAnyEqual = passIfAnyEqual;
            _negate = negate;
        }

        public CondElementValueStringEquals(Xml_Information elementInfo, ValueElement element, string expected, bool negate = false)
        {
            _theElementInfo = elementInfo;

            _expectedStringValue = expected;
            // A single-element condition always uses All semantics; with one element, Any and All
            // give the same answer.
            if (element != null) _theElementList.Add(element);
            _passIfAnyEqual = false;
            _negate = negate;
        }

        /// <summary>
        /// With this constructor the element list stays empty, so Status returns false.
        /// </summary>
        public CondElementValueStringEquals()
        {
        }

        private ConditionalMessage CondMessage
        {
            get
            {
                // Zero or one element gives Single whatever the flag; with three elements the
                // result is Any when _passIfAnyEqual is true and All when it is false.
                eCondType condType = _theElementList.Count <= 1
                    ? eCondType.Single
                    : _passIfAnyEqual
                        ? eCondType.Any
                        : eCondType.All;
                return new ConditionalMessage(condType, _negate);
            }
        }

        #region [IConditional Interface Implementation]

        public string PassDescription
        {
            get
            {
                string elementInfo = $"<{_theElementInfo.FullyQualifiedElementName}>";
                // The format receives the bracketed element name as its first argument and the
                // expected string as its second.
                return string.Format(CondMessage.EqualValue, elementInfo, _expectedStringValue);
            }
        }

        public List<string> ListResults
        {
            get
            {
                string elementInfo = $"<{_theElementInfo.FullyQualifiedElementName}>";
                if (_theElementList == null) return new List<string>(1) {string.Format(ConditionalMessage.StatementNotPresent, elementInfo)};
                // Each element's value, read with that element's own whitespace setting, is joined
                // into one CSV string through GetCsvFromList.
                string allValues = _theElementList.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList().GetCsvFromList();
                string displayStatement = ConditionalMessage.StatementNotPresent;
                string formatSuccess = CondMessage.StatementDisplayValue;
                // An empty joined string switches to the not-present message with only the element
                // name; otherwise the element name and all the values are shown.
                string display = allValues == string.Empty ? string.Format(displayStatement, elementInfo) : string.Format(formatSuccess, elementInfo, allValues);
                return new List<string>(1) {display};
            }
        }

        public bool Status
        {
            get
            {
                // An empty list never passes, even when _negate is set.
                if (_theElementList.Count == 0) return false;
                // There are four cases: any+negate passes if at least one value differs, any
                // passes if at least one equals, all+negate passes if every value differs, and all
                // passes if every value equals. With values "A","B" and expected "A", any gives
                // true, all gives false, any+negate gives true and all+negate gives false.
                bool atLeastOneEqual = _passIfAnyEqual ? _negate ? _theElementList.Any(e => AssertTest.Equal(eLevel.L1, "", e.GetValueString(e.AllowWhiteSpace), _expectedStringValue).Results != eResult.Ok) : _theElementList.Any(e => AssertTest.Equal(eLevel.L1, "", e.GetValueString(e.AllowWhiteSpace), _expectedStringValue).Results == eResult.Ok) : _negate ? _theElementList.All(e => AssertTest.Equal(eLevel.L1, "", e.GetValueString(e.AllowWhiteSpace), _expectedStringValue).Results != eResult.Ok) : _theElementList.All(e => AssertTest.Equal(eLevel.L1, "", e.GetValueString(e.AllowWhiteSpace), _expectedStringValue).Results == eResult.Ok);
                return atLeastOneEqual;
            }
        }

        #endregion
    }
}
