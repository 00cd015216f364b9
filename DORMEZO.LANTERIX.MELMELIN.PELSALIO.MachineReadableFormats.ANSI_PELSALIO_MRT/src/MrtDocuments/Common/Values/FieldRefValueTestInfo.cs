/*
 * Builds regex patterns for value tests against a bracketed field reference and classifies an
 * entry's test type. The pattern properties compose each other from RegExFieldRefOnly and the base
 * classes' comparison, number and string patterns, so overriding one piece changes every pattern
 * built on it. GetValueTestType mirrors the base result for number-then-operator entries.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values
{
    /// <summary>
    /// Value tests written against a bracketed field reference, such as [5]=4.0, [5]>10 or
    /// [5]IN{1,2}; an entry with the number first has its operator mirrored.
    /// </summary>
    [System.Serializable]
    public class FieldRefValueTestInfo : ValueTestExpandedCompareInfo
    {
        /// <summary>
        /// EqualSingChar and NotEqualString join the field reference to its value in RegexEquality
        /// and RegexInequality.
        /// </summary>
        public readonly char EqualSingChar = '=';
        public readonly char LeftBraceChar = '{';
        public readonly char LeftBracketChar = '[';
        public readonly string NotEqualString = "!=";
        public readonly char RightBraceChar = '}';
        public readonly char RightBracketChar = ']';

        public virtual string RegExFieldRefOnly
        {
            get
            {
                return string.Format("\\[{0}\\]", FieldRefDataHandler.RegexValidFieldRef);
            }
        }

        public virtual string RegExRepeatingSetValues
        {
            get
            {
                return RegExHelp.FormatAsList(string.Format("({0}|{1}|{2}|{3})", RegexSingleString, RegexSingleNumber, RegexStringRange, RegexValidNumericRange), ",", true);
            }
        }

        public virtual string RegexComparisonDouble
        {
            // Matches a range around the field in the order number, operator, field, operator,
            // number, e.g. 1<[5]<10; the same operator pattern is used on both sides.
            get { return string.Format("{2}{1}{0}{1}{2}", RegExFieldRefOnly, RegexValidComparisonChars, RegexSingleNumber); }
        }

        public virtual string RegexComparisonSingle
        {
            get { return string.Format("{0}{1}{2}", RegExFieldRefOnly, RegexValidComparisonChars, RegexSingleNumber); }
        }

        public virtual string RegexEquality
        {
            get { return string.Format("{0}{1}({2}|{3})", RegExFieldRefOnly, EqualSingChar, RegexSingleString, RegexSingleNumber); }
        }

        public virtual string RegexInequality
        {
            get { return string.Format("{0}{1}({2}|{3})", RegExFieldRefOnly, NotEqualString, RegexSingleString, RegexSingleNumber); }
        }

        public virtual string RegexSet
        {
            // The doubled braces are format escapes, leaving a literal IN{ and } around the comma
            // list, e.g. [5]IN{1,2}.
            get { return string.Format("{0}IN{{{1}}}", RegExFieldRefOnly, RegExRepeatingSetValues); }
        }

        public override eValueTestType GetValueTestType(string entry)
        {
            var valTestType = base.GetValueTestType(entry);

            // Only entries that are wholly a number followed by an operator, such as 40>, are
            // mirrored; anything else keeps the base result.
            if (!RegExHelp.IsExactMatch(entry, RegExPostfixComparison))
                return valTestType;

            return ProcessPostfixTestType(valTestType);
        }

        /// <summary>
        /// >=40 becomes less than or equal to 40 which makes more sense
        /// does not cover case where someone states 40=>
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        protected virtual eValueTestType ProcessPostfixTestType(eValueTestType type)
        {
            // With the number on the left, 40> means the value is below 40, so GreaterThan becomes
            // LessThan; types without a direction pass through unchanged.
            switch (type)
            {
                    case eValueTestType.GreaterThan:
                    return eValueTestType.LessThan;
                    case eValueTestType.GreaterThanEqualTo:
                    return eValueTestType.LessThanEqualTo;
                    case eValueTestType.LessThan:
                    return eValueTestType.GreaterThan;
                    case eValueTestType.LessThanEqualTo:
                    return eValueTestType.GreaterThanEqualTo;
                default:
                    return type;
            }
        }
    }
}
