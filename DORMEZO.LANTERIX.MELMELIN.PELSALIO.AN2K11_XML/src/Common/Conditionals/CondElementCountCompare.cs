using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals
{
    /// <summary>
    /// Motivation: К 5.4.1.6,
    /// Tests the number of times something occurs
    /// </summary>
    public class CondElementCountCompare : IConditional
    {
        private readonly int _compareType;
        private readonly System.ValueType _compareVal;
        private readonly bool _equalToPasses;
        private readonly bool _negate;

        /// <summary>
        /// the information about the counted element
        /// </summary>
        private readonly Xml_Information _theElementInfo;

        /// <summary>
        /// Fixed at construction; Status and ListResults both count this list, so the count is
        /// taken once, not re-read from the XML.
        /// </summary>
        private readonly List<Element> _theElements = new List<Element>();

        /// <param name="compareType">the compare function:
        /// 0 -> compare equal,
        /// 1 -> compare greater than,
        /// -1 -> compare less than</param>
        /// <param name="compareVal">the values to compare with the compare type
        /// may only be IComparable value types</param>
        /// <param name="equalToPasses">if the value is equal to the value, should it pass</param>
        /// <param name="negate">Negate the output of the Condition</param>
        public CondElementCountCompare(Xml_Information elementInfo,
            IEnumerable<Element> elements,
            int compareType,
            System.ValueType compareVal,
            bool equalToPasses = true,
            bool negate = false)
        {
            _theElementInfo = elementInfo;
            // A null sequence leaves the list empty, so the count is zero; null entries are
            // dropped and never counted.
            if (elements != null)
                _theElements.AddRange(elements.Where(e => e != null));
            _compareType = compareType;
            _equalToPasses = equalToPasses;
            _compareVal = compareVal;
            _negate = negate;
        }

        public CondElementCountCompare()
        {
        }

        #region Implementation of IConditional

        /// <summary>
        /// the description of the condition when the condition passes
        /// </summary>
        public string PassDescription
        {
            get
            {
                // Any positive compare type reads as greater than and any negative one as less
                // than, matching the checks in Status.
                string lBase = _compareType > 0 ? "greater than" : _compareType == 0 ? "equal to" : "less than";
                // For an equality compare, "or equal to" would repeat itself, so it is added only
                // for the ordered compares.
                if (_equalToPasses && (_compareType != 0))
                    lBase += " or equal to";
                if (_negate)
                    lBase = "not " + lBase;
                return string.Format("the number of <{0}> present is {1} ({2})",
                    _theElementInfo.FullyQualifiedElementName,
                    lBase,
                    _compareVal);
            }
        }

        /// <summary>
        /// a list of results of the tests
        /// </summary>
        public List<string> ListResults
        {
            get
            {
                int lCount = _theElements.Count;
                string lTagName = "<" + _theElementInfo.FullyQualifiedElementName + ">";
                return new List<string>
                {
                    lCount > 0 ? string.Format(ConditionalMessage.StatementCountPresent, lCount, lTagName) : string.Format(ConditionalMessage.StatementNotPresent, lTagName)
                };
            }
        }

        /// <summary>
        /// passes if the tests pass
        /// </summary>
        public bool Status
        {
            get
            {
                // Example: three elements, compare type 1, value 2 and equal-to passes gives 3 >
                // 2, so the check passes; with negate set it fails.
                int lCount = _theElements.Count;
                bool lEqualsPass = false;
                if (_equalToPasses)
                {
                    // Equality is checked first so that "or equal to" passes before the strict
                    // compare runs.
                    lEqualsPass = !ValueTypeOperators.NotEqualTo(lCount, _compareVal);
                }
                // With compare type 0 a failed equality is final; there is no strict compare to
                // fall back on.
                if (!lEqualsPass && (_compareType != 0))
                {
                    lEqualsPass = _compareType > 0 ? ValueTypeOperators.GreaterThan(lCount, _compareVal) : ValueTypeOperators.LessThan(lCount, _compareVal);
                }
                // Negate flips the final answer only, after equality and ordering have been
                // combined.
                return _negate ^ lEqualsPass;
            }
        }

        #endregion
    }
}
