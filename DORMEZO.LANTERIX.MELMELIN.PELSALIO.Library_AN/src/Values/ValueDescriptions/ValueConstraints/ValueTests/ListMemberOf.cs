/*
 * Checks that every item of a separator-delimited test string is a member of a fixed list of
 * expected strings. The split and the membership test are done by the base class's
 * GetListMemberOfResult, and this class only chooses the separator and the value type passed to
 * it. Wide parsing replaces any type in CanParseWide with Decimal. ConstraintValue renders the
 * expected list in brackets, in condensed form when ValueTypeStrings reports that it can condense
 * it for the type.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
    public class ListMemberOf : ValueTest
    {
        /// <summary>
        /// Held by reference as passed in, so changes the caller later makes to the list are seen
        /// by later tests.
        /// </summary>
        readonly List<string> _constraintList;
        readonly char _listSeparator;

        public ListMemberOf(List<string> constraintSet, char listSeparator = '|')
        {
            _constraintList = constraintSet;
            _listSeparator = listSeparator;
        }

        public override string Description
        {
            get { return "Members Of"; }
        }

        public override string PassCondition
        {
            get { return "each " + ValueDescription + " in the set ({0}) is a member of the expected{1}set ({2})"; }
        }

        public override string TestResultMessage
        {
            get { return Description + " Test: Is each " + ValueDescription + " present in the set ({0}) a member of the expected{1}set ({2})?"; }
        }

        public override string TestResultMessageShort
        {
            get { return "Each " + ValueDescription + " in ({0}) is in{1}set ({2})"; }
        }

        public string ExpectedValueInvalidTypeMessage
        {
            get { return "One or more expected values in the set ({0}) is not a valid {1} type."; }
        }

        public override string ConstraintValue(eValueType vt)
        {
            List<string> newList;
            var condensable = new ValueTypeStrings().GetCondensedList(_constraintList, out newList, vt);
            // Uses the condensed list only when GetCondensedList returns true; otherwise the
            // stored list is shown as given, inside square brackets.
            return string.Format("[{0}]", PELSALIO.Library.StringFormats.CsvFormat.GetCsvFromList(condensable ? newList : this._constraintList, true));
        }

        protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result, bool parseDataWide = false)
        {
            // Each item of the separated list is checked; wide parsing compares as decimal.
            var valueList = PELSALIO.Library.StringFormats.CsvFormat.GetListFromString(testValue, _listSeparator, true);
            // The value type passed on decides how items and expected members are compared;
            // Decimal is used for every CanParseWide type when wide parsing is on.
            return GetListMemberOfResult(valueList, _constraintList, parseDataWide && CanParseWide.Contains(valueType) ? eValueType.Decimal : valueType,
                out testValueParsed, out constraintValueParsed, out result);
        }
    }
}
