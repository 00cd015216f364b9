/*
 * Evaluates a condition that compares the values of one or more first elements against a single
 * second element, and reports the rule and the values found as text. The constructors fill the
 * first-element list and the flags, and nothing changes afterward, so the members can be read in
 * any order. Status parses the second value as a double or an unsigned integer. It then applies an
 * equality step, an ordered step, or both, across the first elements using All or Any.
 * PassDescription and ListResults render the rule and the values, and CondMessage picks single,
 * all or any wording from the list size and the any flag.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem
{
    /// <summary>
    /// Lets XmlSerializer recognise ConditionalMessage when it serializes through this type.
    /// </summary>
    [XmlInclude(typeof(ConditionalMessage))]
    public class CondElementsValueCompare : IConditional
    {
        /// <summary>
        /// Only the sign matters: positive selects the greater-than test, zero leaves only the
        /// equality step, and negative selects the less-than test.
        /// </summary>
        private readonly int _compareType;
        /// <summary>
        /// Chooses whether the second element's value is parsed as a double or as a uint before the
        /// ordered comparison.
        /// </summary>
        private readonly bool _doubleType;
        /// <summary>
        /// Adds the equality step to the ordered test; with a compareType of 0 it is the only test
        /// that can run.
        /// </summary>
        private readonly bool _equalToPasses;
        /// <summary>
        /// Inverts each per-element test rather than the combined result, so in All mode every
        /// first value must fail the test on its own.
        /// </summary>
        private readonly bool _negate;
        /// <summary>
        /// True combines the per-element results with Any, and false combines them with All.
        /// </summary>
        private readonly bool _passIfAnyValid;
        private readonly ValueElement _secondElement;
        private readonly Xml_Information _theFirstEleInfo;
        /// <summary>
        /// Never holds null entries, because both constructors skip them; it is empty when no
        /// usable first element was given.
        /// </summary>
        private readonly List<ValueElement> _theFirstElements = new List<ValueElement>();

        private readonly Xml_Information _theSecondEleInfo;

        public CondElementsValueCompare(Xml_Information firstEleInfo, Xml_Information secondEleInfo, IEnumerable<ValueElement> firstElements, ValueElement secondElement,
            int compareType, bool passIfAnyValid, bool equalToPasses = true, bool doubleType = false, bool negate = false)
        {
            _theFirstEleInfo = firstEleInfo;
            if (firstElements != null)
            {
                // A null collection leaves the list empty, and null members are dropped, so Status
                // can call into every entry without a null check.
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

        public CondElementsValueCompare(Xml_Information firstEleInfo, Xml_Information secondEleInfo, ValueElement firstElement, ValueElement secondElement,
            int compareType, bool equalToPasses = true, bool doubleType = false, bool negate = false)
        {
            _theFirstEleInfo = firstEleInfo;
            if (firstElement != null)
            {
                // A null element is not added, which leaves the list empty so that Status returns
                // false.
                _theFirstElements.Add(firstElement);
            }
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            _theSecondEleInfo = secondEleInfo;
            _secondElement = secondElement;
            _negate = negate;
            // With one element, Any and All give the same answer, so the flag is fixed to false.
            _passIfAnyValid = false;
            _doubleType = doubleType;
        }

        /// <summary>
        /// Leaves every field at its default and the list empty, so Status returns false.
        /// </summary>
        public CondElementsValueCompare()
        {
        }

        private ConditionalMessage CondMessage
        {
            get
            {
                // One or zero first elements always give Single wording whatever the any flag is;
                // with three elements and _passIfAnyValid true the wording is Any.
                var messageType = _theFirstElements.Count <= 1 ? eCondType.Single : (_passIfAnyValid ? eCondType.Any : eCondType.All);
                return new ConditionalMessage(messageType, _negate);
            }
        }

        #region IConditional Members

        public string PassDescription
        {
            get
            {
                var firstName = string.Format("<{0}>", _theFirstEleInfo.FullyQualifiedElementName);
                var secondName = string.Format("<{0}>", _theSecondEleInfo.FullyQualifiedElementName);
                // Only the sign of _compareType is used, so 1 and 7 both read "greater than".
                var compareString = _compareType > 0 ? "greater than" : (_compareType == 0 ? "equal to" : "less than");
                // Equality is already the whole test when compareType is 0, so the suffix is
                // skipped there to avoid "equal to or equal to". For example, compareType -1,
                // equalToPasses true and negate true gives "not less than or equal to".
                if (_equalToPasses && _compareType != 0)
                {
                    compareString += " or equal to";
                }
                if (_negate)
                {
                    compareString = "not " + compareString;
                }
                return string.Format("{0} value is {1} {2} value", firstName, compareString, secondName);
            }
        }

        public List<String> ListResults
        {
            get
            {
                var firstLabel = "<" + _theFirstEleInfo.FullyQualifiedElementName + ">";
                var secondLabel = "<" + _theSecondEleInfo.FullyQualifiedElementName + ">";
                // Each first value is read with its own whitespace setting and the values are
                // joined into one CSV string for display.
                var firstValue = CsvFormat.GetCsvFromList(_theFirstElements.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList(), true);
                // An empty joined string is reported as not present, because the first side cannot
                // tell a missing element from a present element with an empty value.
                var firstResult = firstValue == string.Empty
                                      ? string.Format(ConditionalMessage.StatementNotPresent, firstLabel)
                                      : string.Format(CondMessage.StatementDisplayValue, firstLabel, firstValue);
                string secondResult;
                // The second side tells these apart: a null element is reported as not present,
                // and an empty value is reported as having no value.
                if (_secondElement == null)
                {
                    secondResult = string.Format(ConditionalMessage.StatementNotPresent, secondLabel);
                }
                else
                {
                    var secondValue = _secondElement.GetValueString(_secondElement.AllowWhiteSpace);
                    secondResult = secondValue == string.Empty
                                       ? string.Format(CondMessage.StatementNoValue, secondLabel)
                                       : string.Format(CondMessage.StatementDisplayValue, secondLabel, secondValue);
                }
                return new List<string> { firstResult, secondResult };
            }
        }

        public bool Status
        {
            get
            {
                // With nothing to compare on either side, the condition fails before any parsing.
                if (_theFirstElements.Count == 0 || _secondElement == null)
                {
                    return false;
                }
                var toReturn = false;
                double theValD = 0;
                uint theValU = 0;
                // If the second value does not parse as the chosen type, valueTypeHit is false,
                // both steps are skipped and Status returns false.
                var valueTypeHit = _doubleType
                                     ? _secondElement.GetValueDouble(out theValD, false)
                                     : _secondElement.GetValueUint(out theValU, false);
                // The conditional expression has type double, so a parsed uint is widened before
                // boxing; a second value of 7 with _doubleType false yields a boxed 7.0.
                var theVal = (ValueType)(_doubleType ? theValD : theValU);
                if (valueTypeHit)
                {
                    // The equality step passes the two value strings to AssertTest.Equal; the
                    // parsed value theVal is not used in this step.
                    if (_equalToPasses)
                    {
                        if (!_passIfAnyValid)
                        {
                            if (!_negate)
                            {
                                // The second element's string is fetched again on every element
                                // test, and All over the first elements means a single mismatch
                                // fails the whole condition.
                                toReturn = _theFirstElements.ToList().All(e => AssertTest.Equal(eLevel.L2, "",
                                                                                                e.GetValueString(e.AllowWhiteSpace), _secondElement.GetValueString(_secondElement.AllowWhiteSpace)).Results == eResult.Ok);
                            }
                            else
                            {
                                // Negation applies to each element, so with first values 3 and 5
                                // against a second value of 5, the 5 is equal and the result is
                                // false.
                                toReturn = _theFirstElements.ToList().All(e => AssertTest.Equal(eLevel.L2, "",
                                                                           e.GetValueString(e.AllowWhiteSpace), _secondElement.GetValueString(_secondElement.AllowWhiteSpace)).Results != eResult.Ok);
                            }
                        }
                        else
                        {
                            if (!_negate)
                            {
                                // Any passes as soon as one first value matches; for example, 3
                                // and 5 against 5 gives true.
                                toReturn = _theFirstElements.ToList().Any(e => AssertTest.Equal(eLevel.L2, "",
                                                                       e.GetValueString(e.AllowWhiteSpace), _secondElement.GetValueString(_secondElement.AllowWhiteSpace)).Results == eResult.Ok);
                            }
                            else
                            {
                                // Any with negation passes when at least one first value differs
                                // from the second value.
                                toReturn = _theFirstElements.ToList().Any(e => AssertTest.Equal(eLevel.L2, "",
                                                                           e.GetValueString(e.AllowWhiteSpace), _secondElement.GetValueString(_secondElement.AllowWhiteSpace)).Results != eResult.Ok);
                            }
                        }
                    }

                    // The ordered check runs only when the equality step did not already pass.
                    // With equalToPasses the outcome is equality OR ordering. For example, with
                    // compareType 1, a first value of 5 and a second value of 5, the equality step
                    // passes and GreaterThan is never asked. Negated, the outcome is not-equal AND
                    // not-ordered, so the ordered check runs only when the negated equality step
                    // passed.
                    if ((!_equalToPasses || toReturn == _negate) && _compareType != 0)
                    {
                        // Whatever this branch computes replaces the equality result entirely; the
                        // guard above decides whether that replacement may happen.
                        if (_compareType > 0)
                        {
                            if (!_passIfAnyValid)
                            {
                                if (!_negate)
                                {
                                    // Each first value is passed as a string, together with the
                                    // parsed and boxed second value, to the greater-than
                                    // assertion.
                                    toReturn = _theFirstElements.ToList().All(e => AssertTest.GreaterThan(eLevel.L2, "",
                                                                              e.GetValueString(e.AllowWhiteSpace), theVal).Results == eResult.Ok);
                                }
                                else
                                {
                                    // Every first value must fail the greater-than test, so in All
                                    // mode a single larger value makes the negated result false.
                                    toReturn = _theFirstElements.ToList().All(e => AssertTest.GreaterThan(eLevel.L2, "",
                                                                               e.GetValueString(e.AllowWhiteSpace), theVal).Results != eResult.Ok);
                                }
                            }
                            else
                            {
                                if (!_negate)
                                {
                                    toReturn = _theFirstElements.ToList().Any(e => AssertTest.GreaterThan(eLevel.L2, "",
                                                                              e.GetValueString(e.AllowWhiteSpace), theVal).Results == eResult.Ok);
                                }
                                else
                                {
                                    toReturn = _theFirstElements.ToList().Any(e => AssertTest.GreaterThan(eLevel.L2, "",
                                                                              e.GetValueString(e.AllowWhiteSpace), theVal).Results != eResult.Ok);
                                }
                            }
                        }
                        else
                        {
                            // Reached only for a negative _compareType, and it mirrors the
                            // greater-than branch using LessThan.
                            if (!_passIfAnyValid)
                            {
                                if (!_negate)
                                {
                                    // Every first value must pass LessThan against the parsed
                                    // second value for All mode to succeed.
                                    toReturn = _theFirstElements.ToList().All(e => AssertTest.LessThan(eLevel.L2, "",
                                                                              e.GetValueString(e.AllowWhiteSpace), theVal).Results == eResult.Ok);
                                }
                                else
                                {
                                    toReturn = _theFirstElements.ToList().All(e => AssertTest.LessThan(eLevel.L2, "",
                                                                              e.GetValueString(e.AllowWhiteSpace), theVal).Results != eResult.Ok);
                                }
                            }
                            else
                            {
                                if (!_negate)
                                {
                                    toReturn = _theFirstElements.ToList().Any(e => AssertTest.LessThan(eLevel.L2, "",
                                                                              e.GetValueString(e.AllowWhiteSpace), theVal).Results == eResult.Ok);
                                }
                                else
                                {
                                    // Negated Any passes when at least one first value is not
                                    // below the second value.
                                    toReturn = _theFirstElements.ToList().Any(e => AssertTest.LessThan(eLevel.L2, "",
                                                                              e.GetValueString(e.AllowWhiteSpace), theVal).Results != eResult.Ok);
                                }
                            }
                        }
                    }
                }
                // With a compareType of 0 and equalToPasses false, neither step runs and false is
                // returned.
                return toReturn;
            }
        }

        #endregion
    }
}
