using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem
{
    /// <summary>
    ///     Compares the number of elements present against a value
    ///     uses AN CTS
    /// </summary>
    public class CondElementCountCompare : IConditional
    {
        private readonly List<Element> _theElements = new List<Element>();
        private readonly bool _equalToPasses;
        private readonly Xml_Information _theElementInfo;
        private readonly int _compareType;
        private readonly ValueType _compareVal;
        private readonly bool _negate;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="elementInfo">The element name</param>
        /// <param name="elements">The list of elements</param>
        /// <param name="compareType">
        ///     0 for equal,
        ///     less than 0 for less than and
        ///     greater than 0 for greater than.
        /// </param>
        /// <param name="compareVal">The value to compare the element against</param>
        /// <param name="equalToPasses">Used with less than of greater than to alsop check for equality as well</param>
        /// <param name="negate">
        ///     Causes the conditional boolean to be inverted, so that:
        ///                conditional X is present becomes conditional X is not present
        ///     true becomes false, false becomes true.
        /// </param>
        public CondElementCountCompare(Xml_Information elementInfo, IEnumerable<Element> elements,
            int compareType, ValueType compareVal, bool equalToPasses = true, bool negate = false)
        {
            _theElementInfo = elementInfo;
            if (elements != null)
            {
                _theElements.AddRange(elements.Where(e => e != null));
            }
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            _compareVal = compareVal;
            _negate = negate;
        }
        /// <summary>
        /// Empty constructor
        /// </summary>
        public CondElementCountCompare()
        {
        }

        #region IConditional Members

        /// <summary>
        ///     PassDescription
        /// </summary>
        public string PassDescription
        {
            get
            {
                string methodDesc =
                    _compareType > 0 ? "greater than" : _compareType == 0 ? "equal to" : "less than";
                // " or equal to" is only added for the directional comparisons. The equal-to form
                // with _equalToPasses false is still described as "equal to".
                if (_equalToPasses && (_compareType != 0))
                {
                    methodDesc += " or equal to";
                }
                if (_negate)
                {
                    methodDesc = "not " + methodDesc;
                }
                return string.Format("the number of <{0}> present is {1} ({2})", _theElementInfo.FullyQualifiedElementName, methodDesc, _compareVal);
            }
        }

        /// <summary>
        ///     List<String> of information about the Conditional
        /// </summary>
        public List<string> ListResults
        {
            get
            {
                int cnt = _theElements.Count;
                string condName = "<"+ _theElementInfo.FullyQualifiedElementName + ">";
                // ListResults reports only the count and never the comparison outcome.
                return new List<string>
                       {
                           cnt > 0
                               ? string.Format(ConditionalMessage.StatementCountPresent, cnt, condName)
                               : string.Format(ConditionalMessage.StatementNotPresent, condName)
                       };
            }
        }

        /// <summary>
        ///     Status of the ocnditional
        /// </summary>
        public bool Status
        {
            get
            {
                var cnt = _theElements.Count;
                bool compVal = false;
                if (_equalToPasses)
                {
                    // The equality test runs first whenever _equalToPasses is set, even with
                    // _compareType 0. With _compareType 0 and _equalToPasses false, compVal stays
                    // false, so the plain check never passes.
                    compVal = !ValueTypeOperators.NotEqualTo(cnt, _compareVal);
                }
                if (!compVal)
                {                 
                    // Direction is only the sign of _compareType. For example, -5 and -1 both mean
                    // less than.
                    if (_compareType != 0)
                    {
                        compVal = _compareType > 0
                                            ? ValueTypeOperators.GreaterThan(cnt, _compareVal)
                                            : ValueTypeOperators.LessThan(cnt, _compareVal);
                    }
                }
                // Negation is applied once to the combined result. Count 3 against 3 with
                // greater-or-equal gives true, and with negate gives false.
                return _negate ^ compVal;
            }
        }

        #endregion
    }
}
