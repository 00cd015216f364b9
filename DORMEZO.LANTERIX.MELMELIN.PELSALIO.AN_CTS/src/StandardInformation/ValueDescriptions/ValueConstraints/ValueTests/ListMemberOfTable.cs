/*
 * Describes a test that each item of a separated list belongs to a Table<T>, supplying the label,
 * result question, pass wording and constraint text drawn from the table. The list separator and a
 * flag choosing whether to show the table's contents are fixed at construction.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests
{
    internal class ListMemberOfTable<T> : ValueTest
    {
        private readonly Table<T> _constraintList;
        private readonly bool _listMembers;
        private readonly char _listSeparator;

        public ListMemberOfTable(Table<T> constraintSet, char listSeparator = '|', bool listMembers = true)
        {
            _constraintList = constraintSet;
            _listSeparator = listSeparator;
            _listMembers = listMembers;
        }

        public string ExpectedValueInvalidTypeMessage { get { return "One or more expected values in the set ({0}) is not a valid {1} type."; } }

        public override string Description
        {
            get { return "Members Of Table"; }
        }

        public override string TestResultMessage
        {
            get
            {
                return Description + " Test: Is each " + ValueDescription + " present in the set ({0}) a member of the expected{1}values in ({2})?";
            }
        }

        protected override string PassCondition
        {
            get
            {
                return "each " + ValueDescription + " in the set ({0}) is a member of the expected{1}values in ({2})";
            }
        }

        public override string ConstraintValue(eValueType vt)
        {
            // With _listMembers true (the default) the constraint text is the table's name plus
            // its data from GetTableNameAndData; otherwise only the table's name. The value type
            // is not used.
            return _listMembers ? _constraintList.GetTableNameAndData(30u) : _constraintList.GetTableName();
        }
    }
}
