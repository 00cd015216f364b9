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
    ///     Checks to see if an element is inclusively in a range
    ///     only used with AN CTS
    /// </summary>
    [XmlInclude(typeof (ConditionalMessage))]
    [XmlInclude(typeof (InvalidOperationException))]
    public class CondElementCompareToElementInclusiveRange : IConditional
    {
        private readonly ValueElement _maxAsElement;
        private readonly Xml_Information _maxEleInfo;
        private readonly List<ValueElement> _theElementList = new List<ValueElement>();
        private readonly Xml_Information _theElementInfo;
        private readonly System.ValueType _minValue;
        private readonly bool _negate;
        private readonly bool _passIfAnyInRange;

        /// <summary>
        /// Empty constructor for serialization.
        /// </summary>
        public CondElementCompareToElementInclusiveRange()
        {
        }


        /// <summary>
        ///     Constructor for list element to a element
        /// </summary>
        /// <param name="elementInfo">The element name</param>
        /// <param name="elementList">The list of element value</param>
        /// <param name="min">The min value along with its type</param>
        /// <param name="maxInfo">The element name</param>
        /// <param name="max">The max value along with its type</param>
        /// <param name="passIfAnyInRange">
        ///     Causes the conditional to pass if any or all
        ///     the values in the list are in the range.  Invoked
        ///     through different constructors
        /// </param>
        /// <param name="negate">
        ///     Causes the conditional boolean to be inverted, so that:
        ///                conditional X is in range becomes conditional X is not in range
        ///     true becomes false, false becomes true.
        /// </param>
        /// 
        /// <exception cref="InvalidOperationException">
        /// Thrown if the max element information is null
        /// </exception>
        public CondElementCompareToElementInclusiveRange(Xml_Information elementInfo,
            IEnumerable<ValueElement> elementList, ValueType min, Xml_Information maxInfo, ValueElement max, bool passIfAnyInRange, bool negate = false)
        {
            // Only maxInfo is checked. A null elementInfo is accepted here but makes
            // PassDescription and ListResults throw when they format the element name.
            if (maxInfo == null)
            {
                throw new InvalidOperationException(
                    "CondElementValueInclusiveRange: Null element information");
            }
            _theElementInfo = elementInfo;
            _minValue = min;
            if (elementList != null)
            {
                // Null entries are dropped so that the count and the range test only cover values
                // that exist.
                _theElementList.AddRange(elementList.Where(e => e != null));
            }
            _passIfAnyInRange = passIfAnyInRange;
            _maxAsElement = max;
            _maxEleInfo = maxInfo;
            _negate = negate;
        }

        /// <summary>
        ///     Constructor for single element to a element
        /// </summary>
        /// <param name="elementInfo">The element name</param>
        /// <param name="element">The element value</param>
        /// <param name="min">The min value along with its type</param>
        /// <param name="maxInfo">The element name</param>
        /// <param name="max">The max value along with its type</param>
        /// <param name="negate">
        ///     Causes the conditional boolean to be inverted, so that:
        ///                conditional X is in range becomes conditional X is not in range
        ///     true becomes false, false becomes true.
        /// </param>
        /// 
        /// <exception cref="InvalidOperationException">
        /// Thrown if the max element information is null
        /// </exception>
        public CondElementCompareToElementInclusiveRange(Xml_Information elementInfo, ValueElement element,
            ValueType min, Xml_Information maxInfo, ValueElement max, bool negate = false)
        {
            if (maxInfo == null)
            {
                throw new InvalidOperationException(
                    "CondElementValueInclusiveRange: Null element information");
            }
            _theElementInfo = elementInfo;
            _minValue = min;
            if (element != null)
            {
                // A null element leaves the list empty, which Status treats as a failure and
                // ListResults reports as not present.
                _theElementList.Add(element);
            }
            _passIfAnyInRange = false;

            _maxAsElement = max;
            _maxEleInfo = maxInfo;
            _negate = negate;
        }

        /// <summary>
        /// Internal use for handling messages from AssertTest.
        /// </summary>
        private ConditionalMessage CondMessage
        {
            get
            {
                // The message type depends on the filtered list, so a list constructor given one
                // non-null value reports as the single-element form.
                eCondType condType = (_theElementList.Count > 1)
                    ? (_passIfAnyInRange ? eCondType.Any : eCondType.All)
                    : eCondType.Single;
                return new ConditionalMessage(condType, _negate);
            }
        }

        #region IConditional Members

        /// <summary>
        /// This describes the pass condition for a conditional.
        /// </summary>
        public string PassDescription
        {
            get
            {
                string elementName = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);
                string maxEleName = string.Format("<{0}>", _maxEleInfo.FullyQualifiedElementName);
                string description = CondMessage.InclusiveRangeUpperEntity;
                // The format string takes the element name, the minimum and the max element name
                // in that order.
                return string.Format(description,elementName,_minValue,maxEleName);
            }
        }

        /// <summary>
        ///     List<String> of information about the Conditional.
        /// </summary>
        public List<string> ListResults
        {
            get
            {
                string conditionalName = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);
                if (_theElementList.Count == 0)
                {
                    // Report "element not present" if list is empty.
                    return new List<string>{string.Format(ConditionalMessage.StatementNotPresent, conditionalName)};
                }

                // Turn the list of element values into a CSV string for output.
                string listOfElements = CsvFormat.GetCsvFromList(
                        _theElementList.Select(e => e.GetValueString(e.AllowWhiteSpace)).ToList(), true);

                // Indicates reporting "element not present" 
                // because there are no element values.
                string fmtNotPres = ConditionalMessage.StatementNotPresent;

                // Reports element present and what values in a formatted string.
                string fmtDisplayEleVals = CondMessage.StatementDisplayValue;

                // Will return either fmtNotPres or fmtDisplayEleVals.
                // In either case format it with authored element name,
                // and value if applicable.
                string resultList = listOfElements == string.Empty
                    ? string.Format(fmtNotPres, conditionalName)
                    : string.Format(fmtDisplayEleVals, conditionalName, listOfElements);

                return new List<string>{resultList};
            }
        }

        /// <summary>
        ///     Status of the conditional
        /// </summary>
        public bool Status
        {
            get
            {
                // No elements to evaluate.
                if (_theElementList.Count == 0)
                {
                    // An empty list fails even when negated, so "not in range" never passes just
                    // because the element is absent.
                    return false;
                }

                // Max element is not present.
                if (_maxAsElement == null)
                {
                    // A missing max element also fails regardless of negation.
                    return false;
                }

                // If element value cannot parse to type specified return false.
                uint uVal;
                // The upper bound always comes from the max element parsed as an unsigned integer,
                // so a negative or non-numeric max fails the check outright whatever _negate says.
                if (!_maxAsElement.GetValueUint(out uVal, false))
                {
                    return false;
                }

                // With negate set, "any" means at least one value falls outside the range, so
                // negation is applied per value rather than to the combined result. For example,
                // values 2 and 9 with min 1 and max element 5 give true here whether or not negate
                // is set.
                bool isInLimitsAny = _negate
                    ? _theElementList.ToList().Any(e => AssertTest.InclusiveRange(eLevel.L2, string.Empty,
                        e.GetValueString(e.AllowWhiteSpace),
                        _minValue, uVal).Results != eResult.Ok)
                    : _theElementList.ToList().Any(e => AssertTest.InclusiveRange(eLevel.L2, string.Empty,
                        e.GetValueString(e.AllowWhiteSpace),
                        _minValue, uVal).Results == eResult.Ok);

                // With negate set, "all" means every value falls outside the range. This is
                // stricter than inverting the plain "all in range" result: values 2 and 9 with max
                // 5 give false both with and without negate.
                bool isInLimitsAll = _negate
                    ? _theElementList.ToList().All(e => AssertTest.InclusiveRange(eLevel.L2, string.Empty,
                        e.GetValueString(e.AllowWhiteSpace),
                        _minValue, uVal).Results != eResult.Ok)
                    : _theElementList.ToList().All(e => AssertTest.InclusiveRange(eLevel.L2, string.Empty,
                        e.GetValueString(e.AllowWhiteSpace),
                        _minValue, uVal).Results == eResult.Ok);

                // The single-element constructor forces _passIfAnyInRange to false, but with one
                // value the any and all results are the same.
                return _passIfAnyInRange
                    ? isInLimitsAny
                    : isInLimitsAll;
            }
        }

        #endregion
    }
}
