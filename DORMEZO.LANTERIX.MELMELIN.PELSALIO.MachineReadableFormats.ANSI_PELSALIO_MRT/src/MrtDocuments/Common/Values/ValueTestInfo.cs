/*
 * Splits raw comma-separated value tests into entries while keeping commas that sit inside double
 * quotes. Each entry is classified twice: GetValueTestType finds the kind of test (equality, one
 * of four comparisons, or range), and GetValueTestDataType finds the kind of data (string,
 * nonnegative integer, integer or decimal). RefineValueTest and RefineValueTests combine both
 * results with the raw text into ValueTest objects. GetValuesNoOperators strips operators, range
 * separators and surrounding quotes to recover bare operands. The patterns and operator list are
 * virtual, so a subclass can change the accepted syntax while these methods stay the same.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values
{
    [System.Serializable]
    public class FieldRefCompareTest
    {
        public FieldRefCompareTest(string fieldRef, eValueTestType testType, string rawFldRefComp,
            bool negated = false)
        {
            FldRef = fieldRef;
            TestType = testType;
            RawCondition = rawFldRefComp;
            Negated = negated;
        }

        public string FldRef
        {
            get { return fldRef; }
            protected set { fldRef = value; }
        }

        public bool Negated
        {
            get { return negatedFlag; }
            protected set { negatedFlag = value; }
        }

        public string RawCondition
        {
            get { return rawCondition; }
            protected set { rawCondition = value; }
        }

        public eValueTestType TestType
        {
            get { return testType; }
            protected set { testType = value; }
        }

        #region  Variables...

        private string fldRef;
        private bool negatedFlag;
        private string rawCondition;
        private eValueTestType testType;

        #endregion
    }

    [System.Serializable]
    public class ValueTestInfo
    {
        public readonly char CommaChar = ',';
        public readonly string Quote = "\"";
        public readonly char QuoteChar = '\"';
        public readonly string Range = "..";

        /// <summary>
        /// Order matters here: two-character operators come before their one-character prefixes, so
        /// Contains-based lookups find "&gt;=" in "&gt;=5" before "&gt;" would match it. A new list
        /// is built on every read.
        /// </summary>
        public virtual List<KeyValuePair<string, eValueTestType>> CompareValueStrings
        {
            get
            {
                return new List<KeyValuePair<string, eValueTestType>>
                {
                    new KeyValuePair<string, eValueTestType>(">=", eValueTestType.GreaterThanEqualTo),
                    new KeyValuePair<string, eValueTestType>("<=", eValueTestType.LessThanEqualTo),
                    new KeyValuePair<string, eValueTestType>(">", eValueTestType.GreaterThan),
                    new KeyValuePair<string, eValueTestType>("<", eValueTestType.LessThan)
                };
            }
        }

        /// <summary>
        /// The pattern is an optional minus, then digits, then an optional fraction: it matches "7"
        /// and "-12.5" but not "+3" or ".5".
        /// </summary>
        public virtual string RegexSingleNumber
        {
            get { return @"-{0,1}[\d]+(\.[\d]+){0,1}"; }
        }

        public virtual string RegexSingleString
        {
            // The pattern requires one or more non-quote characters between two double quotes, so
            // an empty pair of quotes does not match.
            get { return @"""[^""]+"""; }
        }

        public virtual string RegexStringRange
        {
            get { return string.Format("{0}{1}{0}", RegexSingleString, Range); }
        }

        public virtual string RegexValidComparison
        {
            // The pattern is an operator followed directly by a number, such as "<=-3" or ">2.5",
            // and has no room for whitespace between them.
            get { return string.Format("{0}{1}", RegexValidComparisonChars, RegexSingleNumber); }
        }

        public virtual string RegexValidComparisonChars
        {
            get { return @"(>|>=|<|<=)"; }
        }

        public virtual string RegexValidNumericRange
        {
            get { return string.Format("{0}{1}{0}", RegexSingleNumber, Range); }
        }

        public virtual bool GetRawValueTestsFromCommaSeparatedList(string val, out List<string> values,
            bool trim = true)
        {
            values = new List<string>();
            // Quotes are counted first. Text with no quotes needs only a plain split, while text
            // with any quotes needs a character scan to keep commas inside them.
            int numberQuotes = val.Count(ch => ch == QuoteChar);
            if (numberQuotes == 0)
            {
                string[] splits = val.Split(CommaChar);
                // Whitespace-only pieces are dropped before trimming, so 1, ,3 yields 1 and 3;
                // without trim, the kept pieces keep their spaces.
                values = splits.Where(str => str.Trim() != string.Empty)
                    .ToList();
                if (trim)
                {
                    values = values.Select(v => v.Trim())
                        .ToList();
                }
                return values.Any();
            }
            else
            {
                bool inQuotes = false;
                StringBuilder sb = new StringBuilder();
                foreach (char ch in val)
                {
                    if (ch == CommaChar)
                    {
                        if (inQuotes)
                        {
                            sb.Append(ch);
                        }
                        else
                        {
                            values.Add(sb.ToString());
                            sb.Clear();
                        }
                    }
                    else
                    {
                        if (ch == QuoteChar)
                        {
                            // Quote characters toggle the state and stay in the entry, so "a,b",5
                            // yields "a,b" with its quotes, and 5.
                            inQuotes = !inQuotes;
                        }
                        sb.Append(ch);
                    }
                }
                values.Add(sb.ToString());
                if (trim)
                {
                    values = values.Select(v => v.Trim())
                        .ToList();
                }
                // Only exactly empty strings are removed, so whitespace-only entries survive when
                // trim is false.
                values = values.Where(str => str != string.Empty)
                    .ToList();
                // An odd quote count returns false even though values is filled. For "a,5 the
                // comma sits inside an unclosed quote, so one entry comes back with false.
                return values.Count != 0 && numberQuotes%2 == 0;
            }
        }

        public virtual eValueDataType GetValueTestDataType(string entry)
        {
            if (string.IsNullOrEmpty(entry))
            {
                return eValueDataType.Invalid;
            }

            // Quoted forms are checked first and never reach the numeric parsing below.
            if (entry.IsExactMatch(RegexSingleString) || entry.IsExactMatch(RegexStringRange))
            {
                return eValueDataType.String;
            }

            if (!entry.IsExactMatch(RegexSingleNumber) && !entry.IsExactMatch(RegexValidNumericRange) &&
                !entry.IsExactMatch(RegexValidComparison))
            {
                return eValueDataType.Invalid;
            }

            // Splits a range into its ends and strips every operator string from each piece, so
            // -3..10 gives -3 and 10, and >=2.5 gives 2.5.
            List<string> pieces = entry.Split(new string[] {Range}, System.StringSplitOptions.None).ToList();
            List<string> postRemoval = new List<string>();
            foreach (string p in pieces)
            {
                string stripped = p;
                foreach (KeyValuePair<string, eValueTestType> kvp in CompareValueStrings)
                {
                    if (stripped.Contains(kvp.Key))
                    {
                        stripped = stripped.Replace(kvp.Key, string.Empty);
                    }
                }
                postRemoval.Add(stripped);
            }

            ulong tempU;
            long tempI;
            double tempD;

            // The narrowest type that fits every piece wins: 3..10 is NonnegativeInteger, -3..10
            // is Integer and 1..2.5 is Decimal.
            bool allUInt = postRemoval.All(e => ulong.TryParse(e, out tempU));
            bool allInt = postRemoval.All(e => long.TryParse(e, out tempI));
            bool allD = postRemoval.All(e => double.TryParse(e, out tempD));

            if (allUInt)
            {
                return eValueDataType.NonnegativeInteger;
            }
            if (allInt)
            {
                return eValueDataType.Integer;
            }
            if (allD)
            {
                return eValueDataType.Decimal;
            }

            return eValueDataType.Invalid;
        }

        public virtual eValueTestType GetValueTestType(string entry)
        {
            if (string.IsNullOrEmpty(entry))
            {
                return eValueTestType.Invalid;
            }

            // Trimming happens only here; GetValueTestDataType gets the entry as it was passed.
            entry = entry.Trim();
            // Entries without a quote are judged only against the numeric patterns, and entries
            // with one only against the string patterns.
            if (!entry.Contains(Quote))
            {
                if (entry.IsExactMatch(RegexSingleNumber))
                {
                    return eValueTestType.EqualTo;
                }
                if (entry.IsExactMatch(RegexValidComparison))
                {
                    // Relies on the operator order of CompareValueStrings: "<=-3" matches "<="
                    // before "<" and returns LessThanEqualTo.
                    foreach (KeyValuePair<string, eValueTestType> kvp in CompareValueStrings)
                    {
                        if (entry.Contains(kvp.Key))
                        {
                            return kvp.Value;
                        }
                    }
                }
                return entry.IsExactMatch(RegexValidNumericRange) ? eValueTestType.Range : eValueTestType.Invalid;
            }

            if (entry.IsExactMatch(RegexSingleString))
            {
                return eValueTestType.EqualTo;
            }
            return entry.IsExactMatch(RegexStringRange) ? eValueTestType.Range : eValueTestType.Invalid;
        }

        public virtual bool RefineValueTest(string rawValue, out ValueTest vt, bool includeInvalid = true)
        {
            vt = null;
            bool isStillValid = true;
            // Returns false with vt null when the entry is invalid and includeInvalid is false.
            // With includeInvalid true, it still builds a ValueTest but returns false.
            eValueTestType entryType = GetValueTestType(rawValue);
            if (entryType == eValueTestType.Invalid)
            {
                if (!includeInvalid)
                {
                    return false;
                }
                isStillValid = false;
            }
            eValueDataType entryDataType = GetValueTestDataType(rawValue);

            vt = new ValueTest(entryType, entryDataType, rawValue);
            return isStillValid;
        }

        /// <summary>
        /// Applies the same rules as RefineValueTest to each entry. Null or empty input returns
        /// false with an empty list, and one invalid entry makes the result false while later
        /// entries are still processed.
        /// </summary>
        public virtual bool RefineValueTests(List<string> rawValues, out List<ValueTest> valueRangeEntries,
            bool includeInvalid = true)
        {
            valueRangeEntries = new List<ValueTest>();
            if (rawValues == null || rawValues.Count == 0)
            {
                return false;
            }

            bool isStillValid = true;
            foreach (string s in rawValues)
            {
                eValueTestType entryType = GetValueTestType(s);
                if (entryType == eValueTestType.Invalid)
                {
                    isStillValid = false;
                    if (!includeInvalid)
                    {
                        continue;
                    }
                }
                eValueDataType entryDataType = GetValueTestDataType(s);

                valueRangeEntries.Add(new ValueTest(entryType, entryDataType, s));
            }
            return isStillValid;
        }

        public List<string> GetValuesNoOperators(string value, eValueTestType testType)
        {
            List<string> splits = new List<string>();
            // Case label order does not matter: EqualTo and Range reach their own sections
            // although default appears above them, and Invalid gives an empty list.
            switch (testType)
            {
                case eValueTestType.Invalid:
                    break;
                case eValueTestType.GreaterThan:
                case eValueTestType.GreaterThanEqualTo:
                case eValueTestType.LessThan:
                case eValueTestType.LessThanEqualTo:
                default:
                    string replaced = value;
                    // Each operator goes to RemoveFirstOccurrence in list order, two-character
                    // operators first, and the remainder is kept as the single operand.
                    foreach (KeyValuePair<string, eValueTestType> kvp in CompareValueStrings)
                    {
                        replaced = replaced.RemoveFirstOccurrence(kvp.Key);
                    }
                    splits = new List<string> {replaced};
                    break;
                case eValueTestType.EqualTo:
                    splits = new List<string> {value};
                    break;
                case eValueTestType.Range:
                    // Empty pieces are dropped, so 1..5 gives 1 and 5, and "a".."z" gives "a" and
                    // "z" with their quotes.
                    splits = new List<string>(value.Split(new string[] {Range}, System.StringSplitOptions.RemoveEmptyEntries));
                    break;
            }
            // Only double quotes are trimmed from each end, not whitespace, so the "a" and "z"
            // above become a and z.
            return splits.Select(v => v.Trim(new char[] {'"'}))
                .ToList();
        }
    }
}
