/*
 * Decides whether the values held in one or more value elements compare to a fixed value as
 * configured, and produces text describing both the pass rule and the values found. All settings
 * are fixed at construction. CondMessage picks single, any or all wording from the element count
 * and mode, and both PassDescription and ListResults format their text through it. Status runs
 * AssertTest checks on each element and merges the results with Any or All, inverting each
 * element's check when negated.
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
    [XmlInclude(typeof(ConditionalMessage))]
    public class CondElementValueCompare: IConditional
    {
        /// <summary>
        /// Filled only by the constructors, with null entries dropped; an empty list makes Status
        /// return false and ListResults report the element as not present.
        /// </summary>
        private readonly List<ValueElement> _theElements = new List<ValueElement>();
        private readonly Xml_Information _theElementInfo;
        /// <summary>
        /// Only the sign is read: positive selects greater-than, zero selects equality, negative
        /// selects less-than.
        /// </summary>
        private readonly int _compareType;
        private readonly bool _equalToPasses;
        private readonly ValueType _compareVal;
        private readonly bool _negate;
        /// <summary>
        /// True combines per-element results with Any, false with All.
        /// </summary>
        private readonly bool _passIfAnyValid;

        public CondElementValueCompare(Xml_Information elementInfo, IEnumerable<ValueElement> elements,  int compareType, ValueType compareVal, bool passIfAnyValid, bool equalToPasses = true, bool negate = false)
        {
            _theElementInfo = elementInfo;
            if (elements != null)
                _theElements.AddRange(elements.Where(e => e != null));
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            _compareVal = compareVal;
            _negate = negate;
            _passIfAnyValid = passIfAnyValid;
        }

        /// <summary>
        /// This form always combines with All, which for a single element gives the same result as
        /// Any.
        /// </summary>
        public CondElementValueCompare(Xml_Information elementInfo, ValueElement element, int compareType, ValueType compareVal, bool equalToPasses = true, bool negate = false)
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
        /// Leaves the list empty and the other fields at their defaults, so Status returns false.
        /// </summary>
        public CondElementValueCompare()
        {
        }

        private ConditionalMessage CondMessage
        {
            get
            {
                // Zero or one element always uses Single wording whatever _passIfAnyValid is; two
                // or more choose Any or All.
                var t = _theElements.Count <= 1 ? eCondType.Single : _passIfAnyValid ? eCondType.Any : eCondType.All;
                return new ConditionalMessage(t, _negate);
            }
        }

        public string PassDescription
        {
            get
            {
                var elName = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);
                // For example, _compareType 3 with _equalToPasses false selects GreaterThan.
                // _equalToPasses is ignored when _compareType is 0.
                var compareStatement = _compareType > 0 ? _equalToPasses ? CondMessage.GreaterThanEqual : CondMessage.GreaterThan : _compareType == 0 ? CondMessage.EqualValue : _equalToPasses ? CondMessage.LessThanEqual : CondMessage.LessThan;
                return string.Format(compareStatement, elName, _compareVal);
            }
        }

        public List<string> ListResults
        {
            get
            {
                var element = "<" + _theElementInfo.FullyQualifiedElementName + ">";
                // Each value is read with its own whitespace setting, and an empty CSV result is
                // reported as no value present.
                var compareThese = CsvFormat.GetCsvFromList(_theElements.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList(), true);
                return new List<string> { compareThese == string.Empty ? string.Format(ConditionalMessage.StatementNotPresent, element) : string.Format(CondMessage.StatementDisplayValue, element, compareThese) };
            }
        }

        /// <summary>
        /// Status is false whenever no elements are held, even when negated. Each comparison's
        /// result is combined over the whole set before the next comparison runs, not per element.
        /// For example, with "all" mode, values 5 and 7 against 5 with greater-or-equal give false:
        /// the equality test fails on 7, and the greater test fails on 5. Negated, "not greater or
        /// equal" needs both the negated equality test and the negated ordered test to pass.
        /// </summary>
        public bool Status
        {
            get
            {
                if (_theElements.Count == 0)
                    return false;

                var returnBool = false;
                if (_equalToPasses)
                {
                    // Negation flips the per-element test but keeps the Any or All combiner, so
                    // negated any-mode passes when at least one element fails the equality check.
                    returnBool = _passIfAnyValid ? _negate ? _theElements.Any(e => AssertTest.Equal(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _compareVal).Results != eResult.Ok) : _theElements.Any(e => AssertTest.Equal(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok) : _negate ? _theElements.All(e => AssertTest.Equal(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _compareVal).Results != eResult.Ok) : _theElements.All(e => AssertTest.Equal(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok);
                }

                // A passed equality test short-circuits, and so does a failed negated one, since
                // "not equal" is then already false. With _compareType 0 the equality result
                // alone decides, so if _equalToPasses is false the result is false.
                if ((_equalToPasses && returnBool != _negate) || _compareType == 0)
                    return returnBool;

                // Reached only when the equality check was skipped or did not settle the result;
                // the strict check then replaces returnBool instead of being combined with it.
                if (_compareType > 0)
                {
                    returnBool = _passIfAnyValid ? _negate ? _theElements.Any(e => AssertTest.GreaterThan(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _compareVal).Results != eResult.Ok) : _theElements.Any(e => AssertTest.GreaterThan(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok) : _negate ? _theElements.All(e => AssertTest.GreaterThan(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _compareVal).Results != eResult.Ok) : _theElements.All(e => AssertTest.GreaterThan(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok);
                    return returnBool;
                }

                // A negative _compareType ends here. For example, with _equalToPasses false, all
                // mode and no negation, this passes only if the LessThan check returns Ok for
                // every element.
                return _passIfAnyValid ? _negate ? _theElements.Any(e => AssertTest.LessThan(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _compareVal).Results != eResult.Ok) : _theElements.Any(e => AssertTest.LessThan(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok) : _negate ? _theElements.All(e => AssertTest.LessThan(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _compareVal).Results != eResult.Ok) : _theElements.All(e => AssertTest.LessThan(eLevel.L2, string.Empty, e.GetValueString(e.AllowWhiteSpace), _compareVal).Results == eResult.Ok);
            }
        }
    }
}
