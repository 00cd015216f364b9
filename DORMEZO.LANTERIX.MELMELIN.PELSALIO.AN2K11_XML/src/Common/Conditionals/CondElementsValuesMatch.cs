/*
 * Checks whether the values of one or more first elements equal the value of a second element, and
 * reports the outcome as a pass/fail status plus readable messages. The constructors store the
 * element infos, the first-element list, the second element and two flags. CondMessage derives a
 * Single, Any or All message type from the list size and the any-flag, and both PassDescription
 * and ListResults use it to word their text. Status fails when either side is absent; otherwise it
 * compares each first value with the second value through AssertTest.Equal, combining the results
 * with Any or All, and the negate flag flips the per-element comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals
{
    [XmlInclude(typeof(ConditionalMessage))]
    public class CondElementsValuesMatch : IConditional
    {

        readonly bool _negate;
        readonly bool _passIfAnyEqual;
        readonly ValueElement _secondEle;

        /// <summary>
        /// Used only to put the fully qualified element names, in angle brackets, into the
        /// messages.
        /// </summary>
        readonly Xml_Information _theFirstElementInfo;

        readonly Xml_Information _theSecondElementInfo;
        /// <summary>
        /// Starts as an empty list so Status and ListResults can call Count and Select without a
        /// null check.
        /// </summary>
        readonly List<ValueElement> _firstEleList = new List<ValueElement>();

        /// <summary>
        /// Looks for equality between the <see cref="ValueElement"/> values.
        /// </summary>
        /// <param name="firstElementInfo">
        /// The first element info.
        /// </param>
        /// <param name="secondElementInfo">
        /// The second element info.
        /// </param>
        /// <param name="firstElementList">
        /// The first element list.
        /// </param>
        /// <param name="secondElement">
        /// The second element.
        /// </param>
        /// <param name="passIfAnyEqual">
        /// Pass if any instance of the first element <see cref="ValueElement"/> value equals the second element value.
        /// </param>
        /// <param name="negate">
        /// Flags the test to require not equals - Pass If Non Equal.
        /// </param>
        public CondElementsValuesMatch(Xml_Information firstElementInfo, Xml_Information secondElementInfo, List<ValueElement> firstElementList,
            ValueElement secondElement, bool passIfAnyEqual, bool negate = false)
        {
            _theFirstElementInfo = firstElementInfo;
            _theSecondElementInfo = secondElementInfo;

            // A null list keeps the empty default, so Status returns false instead of throwing. A
            // non-null list is stored by reference, so later changes by the caller show up here.
            if (firstElementList != null)
            {
                _firstEleList = firstElementList;
            }

            _secondEle = secondElement;
            _passIfAnyEqual = passIfAnyEqual;
            _negate = negate;
        }

        /// <summary>
        /// Looks for equality between the <see cref="ValueElement"/> values.
        /// </summary>
        /// <param name="firstElementInfo">
        /// The first element info.
        /// </param>
        /// <param name="secondElementInfo">
        /// The second element info.
        /// </param>
        /// <param name="firstElement">
        /// The first element.
        /// </param>
        /// <param name="secondElement">
        /// The second element.
        /// </param>
        /// <param name="negate">
        /// Flags the test to require not equals - Pass If Non Equal.
        /// </param>
        public CondElementsValuesMatch(Xml_Information firstElementInfo, Xml_Information secondElementInfo, ValueElement firstElement, ValueElement secondElement, bool negate = false)
        {
            _theFirstElementInfo = firstElementInfo;
            _theSecondElementInfo = secondElementInfo;
            // A null first element leaves the list empty, and Status then reports failure.
            if (firstElement != null)
            {
                _firstEleList.Add(firstElement);
            }
            _secondEle = secondElement;
            // With at most one first element, Any and All give the same answer. CondMessage
            // reports Single in that case whatever the flag is.
            _passIfAnyEqual = false;
            _negate = negate;
        }

        /// <summary>
        /// Serialization Constructor.  There is no implementation.
        /// </summary>
        public CondElementsValuesMatch()
        {
        }

        ConditionalMessage CondMessage
        {
            get
            {
                // For example, 0 or 1 first elements give Single; 3 elements give Any when
                // _passIfAnyEqual is true and All when it is false.
                var type = _firstEleList.Count <= 1 ? eCondType.Single : _passIfAnyEqual ? eCondType.Any : eCondType.All;
                return new ConditionalMessage(type, _negate);
            }
        }


        public string PassDescription
        {
            get
            {
                var first = string.Format("<{0}>", _theFirstElementInfo.FullyQualifiedElementName);
                var second = string.Format("<{0}>", _theSecondElementInfo.FullyQualifiedElementName);
                return string.Format(CondMessage.EnitityValuesEqual, first, second);
            }
        }


        public List<string> ListResults
        {
            get
            {
                var first = string.Format("<{0}>", _theFirstElementInfo.FullyQualifiedElementName);
                var second = string.Format("<{0}>", _theSecondElementInfo.FullyQualifiedElementName);
                // The first-side values are joined into one CSV string. An empty string here is
                // reported as not present rather than as an empty value.
                var firstPresent = CsvFormat.GetCsvFromList(_firstEleList.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList(), true);
                var notPresent = ConditionalMessage.StatementNotPresent;
                var display = CondMessage.StatementDisplayValue;
                var firstResult = firstPresent == string.Empty ? string.Format(notPresent, first) : string.Format(display, first, firstPresent);

                string secondResult;
                // The second side separates two cases: an element that is missing
                // (StatementNotPresent) and one that is present with an empty value
                // (StatementNoValue).
                if (_secondEle == null)
                {
                    secondResult = string.Format(ConditionalMessage.StatementNotPresent, second);
                }
                else
                {
                    var secondPresent = _secondEle.GetValueString(_secondEle.AllowWhiteSpace);
                    secondResult = secondPresent == string.Empty ? string.Format(CondMessage.StatementNoValue, second) : string.Format(CondMessage.StatementDisplayValue, second, secondPresent);
                }
                return new List<string>
                           {
                               firstResult,
                               secondResult
                           };

            }
        }

        /// <summary>
        /// True if the test passed.
        /// </summary>
        public bool Status
        {
            get
            {
                // A missing side fails the check even when _negate is set, so a not-equal test
                // cannot pass just because a value is absent.
                var elementsNotPresent = _firstEleList.Count == 0 || _secondEle == null;
                if (elementsNotPresent)
                {
                    return false;
                }

                // Despite its name, this holds the pass result. For example, with first values "A"
                // and "B" and second value "B": Any gives true, All gives false, Any with negate
                // gives true because "A" differs, and All with negate gives false.
                var theFirstElementsAreNotPresent =
                    _passIfAnyEqual
                        ? _negate
                              ? _firstEleList.Any(
                                  e =>
                                      AssertTest.Equal(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace),
                                          (_secondEle.GetValueString(_secondEle.AllowWhiteSpace))).Results != eResult.Ok)
                              : _firstEleList.Any(
                                  e =>
                                      AssertTest.Equal(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace),
                                          (_secondEle.GetValueString(_secondEle.AllowWhiteSpace))).Results == eResult.Ok)
                        : _negate
                              ? _firstEleList.All(
                                  e =>
                                      AssertTest.Equal(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace),
                                          (_secondEle.GetValueString(_secondEle.AllowWhiteSpace))).Results !=
                                      eResult.Ok)
                              : _firstEleList.All(
                                  e =>
                                      AssertTest.Equal(eLevel.L2, "", e.GetValueString(e.AllowWhiteSpace),
                                          (_secondEle.GetValueString(_secondEle.AllowWhiteSpace))).Results ==
                                      eResult.Ok);

                return theFirstElementsAreNotPresent;
            }
        }
    }
}
