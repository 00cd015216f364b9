/*
 * Checks whether the values of one or more XML elements are equal to, greater than or less than a
 * fixed value. Equality can count as a pass and the whole result can be negated. Status runs an
 * equality test and then, when needed, an ordered test, each applied to all elements or to any
 * element. PassDescription and ListResults render the rule and the current values as text. All
 * settings are fixed at construction and read again by each property on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals
{
    [System.Xml.Serialization.XmlInclude(typeof(ConditionalMessage))]
    public class CondElementValueCompare : IConditional
    {
        /// <summary>
        /// Only the sign is used: above zero selects greater-than, zero selects equality alone, and
        /// below zero selects less-than.
        /// </summary>
        private readonly int _compareType;
        private readonly ValueType _compareVal;
        private readonly bool _equalToPasses;
        private readonly bool _negate;
        /// <summary>
        /// Chooses Any over All when the elements are tested; the single-element constructor always
        /// sets it to false.
        /// </summary>
        private readonly bool _passIfAnyValid;
        private readonly List<ValueElement> _theElements = new List<ValueElement>();
        private readonly Xml_Information _theElementInfo;


        /// <summary>
        /// A null collection leaves the list empty and null entries are dropped, so Status then
        /// returns false.
        /// </summary>
        public CondElementValueCompare(Xml_Information elementInfo, IEnumerable<ValueElement> elements, int compareType, ValueType compareVal, 
                                       bool passIfAnyValid, bool equalToPasses = true, bool negate = false)
        {
            _theElementInfo = elementInfo;
            if (elements != null)
                _theElements.AddRange(from ValueElement e in elements where e != null select e);
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            _compareVal = compareVal;
            _negate = negate;
            _passIfAnyValid = passIfAnyValid;
        }

        public CondElementValueCompare(Xml_Information elementInfo, ValueElement element, int compareType, ValueType compareVal, bool equalToPasses = true,
                                       bool negate = false)
        {
            _theElementInfo = elementInfo;
            if (element != null)
                _theElements.Add(element);
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            _compareVal = compareVal;
            _negate = negate;
            _passIfAnyValid = false;
        }

        /// <summary>
        /// Leaves every field at its default, so there are no elements and Status returns false;
        /// the element info stays null.
        /// </summary>
        public CondElementValueCompare() { 
        }

        private ConditionalMessage CondMessage
        {
            get
            {
                // Picks the message mode from the element count. For example, three elements with
                // _passIfAnyValid set give Any, while one element gives Single even when
                // _passIfAnyValid is set.
                return new ConditionalMessage(_theElements.Count > 1 ? _passIfAnyValid ? eCondType.Any : eCondType.All : eCondType.Single, _negate);
            }
        }

        #region IConditional Members

        public string PassDescription
        {
            get
            {
                var nm = $"<{_theElementInfo.FullyQualifiedElementName}>";
                // For example, _compareType -1 with _equalToPasses and _negate set gives "not less
                // than or equal to". With _compareType 0 the or-equal suffix is never added.
                var tp = _compareType > 0 ? "greater than" : _compareType == 0 ? "equal to" : "less than";
                if (_equalToPasses && _compareType != 0)
                    tp += " or equal to";
                if (_negate)
                    tp = "not " + tp;
                return $"{nm} value is {tp} ({_compareVal})";
            }
        }

        public List<string> ListResults
        {
            get
            {
                var fullyQualifiedName = "<" + _theElementInfo.FullyQualifiedElementName + ">";
                // Joins each element's value string into one CSV line; an empty result is reported
                // as the element not being present.
                var csv = CsvFormat.GetCsvFromList(_theElements.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList(), true);
                return new List<string> { (csv == string.Empty) ? string.Format(ConditionalMessage.StatementNotPresent, fullyQualifiedName) : string.Format(CondMessage.StatementDisplayValue, fullyQualifiedName, csv) };
                               
            }
        }

        public bool Status
        {
            get
            {
                // An empty element list fails even when negated, so a negated rule never passes
                // vacuously.
                if (_theElements.Count == 0) return false;
                bool tssVal = false;
                // In the equality step, _passIfAnyValid picks All or Any, and each element check
                // is inverted when negated. When _equalToPasses is false this step is skipped and
                // tssVal stays false, so only the ordered test can set the result.
                if (_equalToPasses)
                    tssVal = !_passIfAnyValid ? !_negate ? _theElements.All(e => AssertTest.Equal(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok) : _theElements.All(e => !(AssertTest.Equal(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok))
                                       : !_negate ? _theElements.Any(e => AssertTest.Equal(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok) : _theElements.Any(e => !(AssertTest.Equal(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok));
                // The ordered test only runs if equality did not already pass. Negated, both tests
                // must hold, so it runs only if the negated equality test passed or did not run.
                // In all-mode, values that pass only by a mix of equal and greater do not pass
                // either test, because each test must hold for every element.
                if ((_negate ? tssVal || !_equalToPasses : !tssVal) && _compareType != 0)
                {
                    // The sign of _compareType picks GreaterThan or LessThan, and that result
                    // replaces the equality result. For example, take negated greater-or-equal
                    // against 5 with values 3 and 4. No value equals 5, so the ordered test runs;
                    // no value exceeds 5, so Status is true.
                    if (_compareType > 0)
                        tssVal = !_passIfAnyValid ? (!_negate ? _theElements.All(e => AssertTest.GreaterThan(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok) : _theElements.All(e => !(AssertTest.GreaterThan(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok)))
                                       : !_negate ? _theElements.Any(e => AssertTest.GreaterThan(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok) : _theElements.Any(e => !(AssertTest.GreaterThan(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok));
                    else
                        tssVal = !_passIfAnyValid ? (!_negate ? _theElements.All(e => AssertTest.LessThan(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok) : _theElements.All(e => !(AssertTest.LessThan(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok)))
                                       : !_negate ? _theElements.Any(e => AssertTest.LessThan(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok) : _theElements.Any(e => !(AssertTest.LessThan(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok));
                }
                return tssVal;
            }
        }

        #endregion
    }
}
