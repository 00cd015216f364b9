using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Abstract
{
    /// <summary>
    /// An element whose value is a single field reference, such as 2/ABC.
    /// </summary>
    [System.Serializable]
    public abstract class ValueIsFieldRef_Abs : MrtElement_Abs
    {
        protected ValueIsFieldRef_Abs(System.Xml.Linq.XElement fieldRef, bool parseValues = true) : base(fieldRef, parseValues, false, false, false)
        {
        }

        public override bool HasValidValue
        {
            get
            {
                string value;
                return GetValueRaw(out value) && value.IsExactMatch(FieldRefDataHandler.RegexValidFieldRef);
            }
        }

        public FieldRefDataHandler Values { get; protected set; }

        public override void PreparseData()
        {
            Values = new FieldRefDataHandler(GetValueRaw(false));
            Values.PreparseData();
        }
    }

    /// <summary>
    /// An element whose value is a comma-separated list of field references.
    /// </summary>
    [System.Serializable]
    public abstract class ValueIsFieldRefList_Abs : MrtElement_Abs
    {
        protected ValueIsFieldRefList_Abs(System.Xml.Linq.XElement fieldRefs, bool parseValues = true) : base(fieldRefs, parseValues, false, false, false)
        {
        }

        public override bool HasValidValue
        {
            get
            {
                string value;
                return GetValueRaw(out value) && value.IsExactMatchList(FieldRefDataHandler.RegexValidFieldRef, ",");
            }
        }

        public System.Collections.Generic.List<string> Value { get; protected set; }

        public override void PreparseData()
        {
            System.Collections.Generic.List<string> entries;
            new ValueTestInfo().GetRawValueTestsFromCommaSeparatedList(GetValueRaw(true) ?? string.Empty, out entries);
            Value = entries;
        }
    }

    /// <summary>
    /// An element whose value is a comma-separated list of conditions on fields, such as
    /// [2/ABC]=1, [2/DEF]IN{1,2} or 1&lt;[2/GHI]&lt;5.
    /// </summary>
    [System.Serializable]
    public abstract class ValueIsFieldRefValueTests_Abs : MrtElement_Abs
    {
        protected static FieldRefValueTestInfo ValueInfo = new FieldRefValueTestInfo();

        protected ValueIsFieldRefValueTests_Abs(System.Xml.Linq.XElement conditions, bool parseValues = true) : base(conditions, parseValues, false, false, false)
        {
        }

        public override bool HasValidValue
        {
            get
            {
                System.Collections.Generic.List<FieldRefValueTests> tests;
                return TryGetFieldRefValueTests(out tests);
            }
        }

        public System.Collections.Generic.List<FieldRefValueTests> Value { get; protected set; }

        public override void PreparseData()
        {
            System.Collections.Generic.List<FieldRefValueTests> tests;
            TryGetFieldRefValueTests(out tests);
            Value = tests;
        }

        /// <summary>
        /// Splits the raw text at commas outside braces and reads each condition; false when any
        /// condition has no recognised form.
        /// </summary>
        protected bool TryGetFieldRefValueTests(out System.Collections.Generic.List<FieldRefValueTests> tests)
        {
            tests = new System.Collections.Generic.List<FieldRefValueTests>();
            string raw;
            if (!GetValueRaw(out raw)) { return false; }
            var entries = new System.Collections.Generic.List<string>();
            var sb = new System.Text.StringBuilder();
            int depth = 0;
            foreach (char ch in raw)
            {
                if (ch == ValueInfo.LeftBraceChar) { depth++; }
                else if (ch == ValueInfo.RightBraceChar) { depth--; }
                if (ch == ValueInfo.CommaChar && depth == 0) { entries.Add(sb.ToString().Trim()); sb.Clear(); }
                else { sb.Append(ch); }
            }
            entries.Add(sb.ToString().Trim());

            bool valid = true;
            foreach (string entry in entries)
            {
                string fieldRef = entry.Contains(ValueInfo.LeftBracketChar.ToString())
                    ? entry.Split(ValueInfo.LeftBracketChar)[1].Split(ValueInfo.RightBracketChar)[0]
                    : string.Empty;
                string rest = entry.Replace(string.Format("{0}{1}{2}", ValueInfo.LeftBracketChar, fieldRef, ValueInfo.RightBracketChar), string.Empty);
                var valueTests = new System.Collections.Generic.List<ValueTest>();
                eDependConditionType type;
                if (entry.IsExactMatch(ValueInfo.RegexSet))
                {
                    type = eDependConditionType.Set;
                    System.Collections.Generic.List<string> values;
                    ValueInfo.GetRawValueTestsFromCommaSeparatedList(rest.Substring(3, rest.Length - 4), out values);
                    ValueInfo.RefineValueTests(values, out valueTests);
                }
                else if (entry.IsExactMatch(ValueInfo.RegexInequality))
                {
                    type = eDependConditionType.InEquality;
                    valueTests.Add(new ValueTest(eValueTestType.NotEqualTo, ValueInfo.GetValueTestDataType(rest.Substring(2)), rest.Substring(2)));
                }
                else if (entry.IsExactMatch(ValueInfo.RegexEquality))
                {
                    type = eDependConditionType.Equality;
                    valueTests.Add(new ValueTest(eValueTestType.EqualTo, ValueInfo.GetValueTestDataType(rest.Substring(1)), rest.Substring(1)));
                }
                else if (entry.IsExactMatch(ValueInfo.RegexComparisonSingle))
                {
                    type = eDependConditionType.Comparison;
                    valueTests.Add(new ValueTest(ValueInfo.GetValueTestType(rest), ValueInfo.GetValueTestDataType(rest), rest));
                }
                else if (entry.IsExactMatch(ValueInfo.RegexComparisonDouble))
                {
                    type = eDependConditionType.DoubleComparison;
                    string left = entry.Split(ValueInfo.LeftBracketChar)[0];
                    string right = entry.Split(ValueInfo.RightBracketChar)[1];
                    valueTests.Add(new ValueTest(ValueInfo.GetValueTestType(left), ValueInfo.GetValueTestDataType(left), left));
                    valueTests.Add(new ValueTest(ValueInfo.GetValueTestType(right), ValueInfo.GetValueTestDataType(right), right));
                }
                else
                {
                    type = eDependConditionType.Invalid;
                    valid = false;
                }
                tests.Add(new FieldRefValueTests(fieldRef, valueTests, entry, type));
            }
            return valid;
        }
    }
}
