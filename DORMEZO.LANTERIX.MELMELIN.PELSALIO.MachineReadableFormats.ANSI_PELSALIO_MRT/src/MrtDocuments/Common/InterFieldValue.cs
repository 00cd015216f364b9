/*
 * Turns the raw text of three XML elements into typed values: a list of field-reference
 * comparisons, a record number limited to 1 through 100, and a list of value tests. Each class is
 * built on MrtElement_Abs from an XElement and exposes its static ElementName as ExpectedName.
 * PreparseData stores the parsed result in Value, while HasValidValue works from the raw text
 * again on every read rather than from Value. InterFieldValue and ValueRange hand per-entry
 * classification to a compare-info helper, so the rules for a valid entry are set by that helper's
 * patterns.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common
{
    [System.Serializable]
    public class InterFieldValue : MrtElement_Abs
    {
        /// <summary>
        /// Static, so one helper, with its patterns and bracket characters, is shared by every
        /// InterFieldValue instance.
        /// </summary>
        protected static FieldRefValueCompareInfo ValueInfo = new FieldRefValueCompareInfo();

        public InterFieldValue(XElement interFieldValue, bool parseValues = true) : base(interFieldValue, parseValues)
        {
        }

        public override string ExpectedName
        {
            get { return ElementName; }
        }

        public override bool HasValidValue
        {
            get
            {
                string rawValue;
                // Valid only when the raw text can be read and passes IsExactMatchList with the
                // optionally-negated comparison pattern and a comma separator; this check does not
                // go through TryGetFieldRefComparisons.
                return GetValueRaw(out rawValue) &&
                       rawValue.IsExactMatchList(ValueInfo.RegexComparisonToFieldRefNegatedOptional, ",");
            }
        }

        public List<FieldRefCompareTest> Value
        {
            get { return fieldRefTestList; }
            protected set { fieldRefTestList = value; }
        }

        public static string ElementName
        {
            get { return "InterFieldValue"; }
        }

        public override void PreparseData()
        {
            List<FieldRefCompareTest> fieldTypeRefChecks;
            // The success flag is ignored and invalid entries are kept, because includeInvalid
            // defaults to true. Value may therefore hold entries with an empty FldRef or an
            // Invalid TestType, and it is an empty list, not null, when the raw entries cannot be
            // split.
            TryGetFieldRefComparisons(out fieldTypeRefChecks);
            this.Value = fieldTypeRefChecks;
        }

        /// <summary>
        /// Returns false if any entry fails either the field-reference pattern or the value-type
        /// check; includeInvalid only decides whether such entries still go into the list.
        /// </summary>
        protected bool TryGetFieldRefComparisons(out List<FieldRefCompareTest> fieldRefTests,
            bool includeInvalid = true)
        {
            fieldRefTests = new List<FieldRefCompareTest>();
            List<string> rawEntries;
            if (!TryParseRawEntries(out rawEntries))
            {
                return false;
            }

            bool isValid = true;
            foreach (string s in rawEntries)
            {
                bool isNegated = false;
                string fieldRef = string.Empty;

                #region Determine if there are any invalid values:

                if (s.IsExactMatch(ValueInfo.RegexComparisonToFieldRef))
                {
                    // Takes the text between the first left bracket and the next right bracket:
                    // for an entry shaped a<L>b<R>c, splitting on L gives a and b<R>c, and
                    // splitting element 1 on R gives b.
                    fieldRef = s.Split(ValueInfo.LeftBracketChar)[1].Split(ValueInfo.RightBracketChar)[0];
                }
                else if (s.IsExactMatch(ValueInfo.RegexComparisonToFieldRefNegatedValue))
                {
                    fieldRef = s.Split(ValueInfo.LeftBracketChar)[1].Split(ValueInfo.RightBracketChar)[0];
                    isNegated = true;
                }
                else
                {
                    // If it is still added, an entry that matches neither pattern keeps an empty
                    // fieldRef and isNegated false.
                    isValid = false;
                    if (!includeInvalid)
                    {
                        continue;
                    }
                }

                // The type check runs even on entries that failed the pattern check, so an entry
                // can be added with an empty field reference and a valid test type.
                eValueTestType valueType = ValueInfo.GetValueTestType(s);
                if (valueType == eValueTestType.Invalid)
                {
                    isValid = false;
                    if (!includeInvalid)
                    {
                        continue;
                    }
                }

                #endregion

                fieldRefTests.Add(new FieldRefCompareTest(fieldRef, valueType, s, isNegated));
            }
            return isValid;
        }

        protected bool TryParseRawEntries(out List<string> rawEntries)
        {
            // Uses the GetValueRaw overload that takes a bool and returns the string directly,
            // unlike the out-parameter form used elsewhere.
            return GetValueRaw(false).TrySplitString(out rawEntries);
        }

        #region Variables:
        private List<FieldRefCompareTest> fieldRefTestList;

        #endregion
    }

    [System.Serializable]
    public class RecordNum : MrtElement_Abs
    {
        public RecordNum(XElement recordNum, bool parseValues = true) : base(recordNum, parseValues)
        {
        }

        public override string ExpectedName
        {
            get { return ElementName; }
        }

        public override bool HasValidValue
        {
            get
            {
                uint val;
                return GetValidValue(out val);
            }
        }

        public uint Value
        {
            get { return recordNumValue; }
            protected set { recordNumValue = value; }
        }

        /// <summary>
        /// Inclusive bounds: 1 and 100 pass, while 0 and 101 fail.
        /// </summary>
        public readonly uint ValueMax = 100;
        public readonly uint ValueMin = 1;

        public static string ElementName
        {
            get { return "RecordNum"; }
        }

        public override void PreparseData()
        {
            uint val;
            // The result is ignored, so Value can be stored out of range. Raw "250" parses to 250
            // and fails the range check but is still stored, while text that is missing or not a
            // uint leaves 0.
            GetValidValue(out val);
            Value = val;
        }

        protected bool GetValidValue(out uint val)
        {
            val = 0;
            string rawVal;
            // val ends as 0 when the raw text is missing or fails to parse, because TryParse sets
            // it to 0 on failure ("-3" gives 0). It keeps the parsed number when only the range
            // check fails.
            return GetValueRaw(out rawVal) &&
                   uint.TryParse(rawVal, out val) && val >= ValueMin && val <= ValueMax;
        }

        #region Variables:

        private uint recordNumValue;

        #endregion
    }

    [System.Serializable]
    public class ValueRange : MrtElement_Abs
    {
        public ValueRange(XElement vr, bool parseValues = true) : base(vr, parseValues)
        {
        }

        public override string ExpectedName
        {
            get { return ElementName; }
        }

        public override bool HasValidValue
        {
            get
            {
                List<ValueTest> outputList;
                // Passing includeInvalid false does not change the result: RefineValueTests
                // returns false if any entry is invalid, so one bad entry makes the whole element
                // invalid.
                return GetListOfValueRanges(out outputList, false);
            }
        }

        public List<ValueTest> Value
        {
            get { return valueTests; }
            protected set { valueTests = value; }
        }

        public static string ElementName
        {
            get { return "ValueRange"; }
        }

        public override void PreparseData()
        {
            List<ValueTest> outputList;
            // Keeps invalid entries as ValueTests whose test type is Invalid, and ignores whether
            // parsing succeeded.
            GetListOfValueRanges(out outputList);
            this.Value = outputList;
        }

        protected bool GetListOfRawValues(out List<string> values, bool trim = true)
        {
            values = new List<string>();
            string rawVal;
            // If the raw text cannot be read, the short-circuit leaves values as the empty list
            // set above.
            return GetValueRaw(out rawVal) &&
                   ValueTestInfo.GetRawValueTestsFromCommaSeparatedList(rawVal, out values, trim);
        }

        protected bool GetListOfValueRanges(out List<ValueTest> valueRangeEntries, bool includeInvalid = true)
        {
            valueRangeEntries = new List<ValueTest>();
            List<string> rawValues;
            // Empty or unsplittable text returns false with an empty list before any entry is
            // classified.
            if (!GetListOfRawValues(out rawValues))
            {
                return false;
            }

            return ValueTestInfo.RefineValueTests(rawValues, out valueRangeEntries, includeInvalid);
        }

        #region Variables:

        private List<ValueTest> valueTests;

        /// <summary>
        /// This is an instance field, unlike InterFieldValue's static helper, so each ValueRange
        /// has its own parser object.
        /// </summary>
        protected ValueTestInfo ValueTestInfo = new ValueTestInfo();

        #endregion
    }
}
