using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values
{
    /// <summary>
    /// Created 12-4-15 to allow us to add less than or equal to sets for CompareValueStrings
    /// </summary>
    [System.Serializable]
    public class ValueTestExpandedCompareInfo : ValueTestInfo
    {
        public override List<KeyValuePair<string, eValueTestType>> CompareValueStrings
        {
            get
            {
                // Two-character operators come before their one-character prefixes so a lookup
                // that takes the first key contained in the entry reports ">=" rather than ">". A
                // new list is built on every get, so callers may add to it without touching other
                // instances.
                return new List<KeyValuePair<string, eValueTestType>> {new KeyValuePair<string, eValueTestType>(">=", eValueTestType.GreaterThanEqualTo), new KeyValuePair<string, eValueTestType>("<=", eValueTestType.LessThanEqualTo), new KeyValuePair<string, eValueTestType>(">", eValueTestType.GreaterThan), new KeyValuePair<string, eValueTestType>("<", eValueTestType.LessThan),new KeyValuePair<string, eValueTestType>("!=", eValueTestType.NotEqualTo) };
            }
        }

        public override string RegexValidComparison
        {
            // Accepts either order, the operator before the number or after it.
            get { return $"{RegExPrefixComparison}|{RegExPostfixComparison}"; }
        }

        public override string RegexValidComparisonChars
        {
            get { return "(>|>=|<|<=|!=)"; }
        }

        /// <summary>
        /// Reuse of what is passed in (e.g. 19.5>, specific value then comparison string)
        /// </summary>
        protected virtual string RegExPostfixComparison
        {
            // Matches forms such as 19.5> where the number comes first.
            get { return string.Format("{0}{1}", RegexSingleNumber, RegexValidComparisonChars); }
        }

        /// <summary>
        /// Reuse of what is passed in (e.g. <40.5, comparison string then specific value)
        /// </summary>
        protected virtual string RegExPrefixComparison
        {
            get { return string.Format("{0}{1}", RegexValidComparisonChars, RegexSingleNumber); }
        }
    }
}
