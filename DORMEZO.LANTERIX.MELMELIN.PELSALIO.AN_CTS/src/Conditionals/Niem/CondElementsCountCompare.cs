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
    ///     Compares the number of two elements present
    ///     uses AN CTS
    /// </summary>
    public class CondElementsCountCompare : IConditional
    {
        private readonly List<Element> _firstElements = new List<Element>();
        private readonly List<Element> _secondElements = new List<Element>();
        private readonly bool _equalToPasses;
        private readonly Xml_Information _theFirstElementInfo;
        private readonly Xml_Information _theSecondElementInfo;
        private readonly int _compareType;
        private readonly bool _negate;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="firstElementInfo">The element name</param>
        /// <param name="secondElementInfo">The element name</param>
        /// <param name="firstElements">The list of elements</param>
        /// <param name="secondElements">The list of elements</param>
        /// <param name="compareType">
        ///     0 for equal,
        ///     less than 0 for less than and
        ///     greater than 0 for greater than.
        /// </param>
        /// <param name="equalToPasses">true to include equal to, false perform regular greater than less than comparison</param>
        /// <param name="negate">
        ///     Causes the conditional boolean to be inverted, so that:
        ///                conditional X is present becomes conditional X is not present
        ///     true becomes false, false becomes true.
        /// </param>
        public CondElementsCountCompare(Xml_Information firstElementInfo, Xml_Information secondElementInfo,
            IEnumerable<Element> firstElements, IEnumerable<Element> secondElements,
            int compareType, bool equalToPasses = true, bool negate = false)
        {
            _theFirstElementInfo = firstElementInfo;
            _theSecondElementInfo = secondElementInfo;
            if (firstElements != null)
            {
                // Nulls are filtered from each list separately, so each count covers only the
                // non-null entries of its own list.
                _firstElements.AddRange(firstElements.Where(e => e != null));
            }
            if (secondElements != null)
            {
                _secondElements.AddRange(secondElements.Where(e => e != null));
            }
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            _negate = negate;
        }

        /// <summary>
        /// Empty constructor for serialization
        /// </summary>
        public CondElementsCountCompare()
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
                if (_equalToPasses && (_compareType != 0))
                {
                    methodDesc += " or equal to";
                }
                if (_negate)
                {
                    methodDesc = "not " + methodDesc;
                }
                return string.Format("the number of <{0}> present is {1} the number of <{2}> present", _theFirstElementInfo.FullyQualifiedElementName, methodDesc, _theSecondElementInfo.FullyQualifiedElementName);
            }
        }

        /// <summary>
        ///     List<String> of information about the Conditional
        /// </summary>
        public List<string> ListResults
        {
            get
            {
                int firstcnt = _firstElements.Count;
                string firstcondName = "<" + _theFirstElementInfo.FullyQualifiedElementName + ">";
                int secondcnt = _secondElements.Count;
                string secondcondName = "<" + _theSecondElementInfo.FullyQualifiedElementName + ">";
                
                // Both element counts are always listed, first then second, whatever the outcome.
                return new List<string>
                       {
                           firstcnt > 0
                               ? string.Format(ConditionalMessage.StatementCountPresent, firstcnt, firstcondName)
                               : string.Format(ConditionalMessage.StatementNotPresent, firstcondName),
                               secondcnt > 0
                               ? string.Format(ConditionalMessage.StatementCountPresent, secondcnt, secondcondName)
                               : string.Format(ConditionalMessage.StatementNotPresent, secondcondName)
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
                var firstcnt = _firstElements.Count;
                var secondcnt = _secondElements.Count;
                bool compVal = false;
                if (_equalToPasses)
                {
                    // With _equalToPasses set, equal counts pass before direction is considered.
                    // For example, 0 and 0 passes greater-or-equal, so two absent elements satisfy
                    // the check.
                    compVal = !ValueTypeOperators.NotEqualTo(firstcnt, secondcnt);
                }
                if (!compVal)
                {
                    // A _compareType of 0 with _equalToPasses false never passes unless negated,
                    // because compVal stays false.
                    if (_compareType != 0)
                    {
                        // First is compared against second, so a positive _compareType means the
                        // first count must exceed the second. For example, 4 against 2 passes.
                        compVal = _compareType > 0
                                      ? ValueTypeOperators.GreaterThan(firstcnt, secondcnt)
                                      : ValueTypeOperators.LessThan(firstcnt, secondcnt);
                    }
                }
                // Negation inverts the combined result. Counts 2 and 2 with strict less-than give
                // false, and with negate give true.
                return _negate ^ compVal;
            }
        }

        #endregion
    }
}
