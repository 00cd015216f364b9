/*
 * Checks that every item of a separator-delimited test string is a member of the values held in a
 * Table<T>. The table is turned into a string list on each GetResult call and handed, with the
 * split items, to the base class's GetListMemberOfResult, so changes to the table between tests
 * are seen. Wide parsing compares as Decimal for types in CanParseWide. ConstraintValue shows
 * either the table name alone or the name with data, chosen at construction.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
    public class ListMemberOfTable<T> : ValueTest
    {
        readonly Table<T> _constraintList;
        /// <summary>
        /// Chooses whether ConstraintValue shows the table data along with its name or only the
        /// name.
        /// </summary>
        readonly bool _listMembers;
        readonly char _listSeparator;

        public ListMemberOfTable(Table<T> constraintSet, char listSeparator = '|', bool listMembers = true)
        {
            _constraintList = constraintSet;
            _listSeparator = listSeparator;
            _listMembers = listMembers;
        }

        public override string Description
        {
            get { return "Members Of Table"; }
        }

        public override string PassCondition
        {
            get { return "each " + ValueDescription + " in the set ({0}) is a member of the expected{1}values in ({2})"; }
        }

        public override string TestResultMessage
        {
            get { return Description + " Test: Is each " + ValueDescription + " present in the set ({0}) a member of the expected{1}values in ({2})?"; }
        }

        public override string TestResultMessageShort
        {
            get { return "Each " + ValueDescription + " in set ({0}) is in{1}values of ({2})"; }
        }

        public string ExpectedValueInvalidTypeMessage
        {
            get { return "One or more expected values in the set ({0}) is not a valid {1} type."; }
        }

        public override string ConstraintValue(eValueType vt)
        {
            // The data form is produced by GetTableNameAndData with the fixed argument 100u; the
            // name-only form is used when listMembers was false.
            return _listMembers ? _constraintList.GetTableNameAndData(100u) : _constraintList.GetTableName();
        }

        protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result, bool parseDataWide = false)
        {
            // Each item of the separated list is checked; wide parsing compares as decimal.
            var valueList = PELSALIO.Library.StringFormats.CsvFormat.GetListFromString(testValue, _listSeparator, true);
            // The table's string list is built fresh here from ToStringList(0), so the comparison
            // uses the table's current contents.
            return GetListMemberOfResult(valueList, _constraintList.ToStringList(0), parseDataWide && CanParseWide.Contains(valueType) ? eValueType.Decimal : valueType,
                out testValueParsed, out constraintValueParsed, out result);
        }
    }
}
