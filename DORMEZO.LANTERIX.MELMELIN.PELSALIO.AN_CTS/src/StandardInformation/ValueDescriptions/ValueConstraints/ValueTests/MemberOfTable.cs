/*
 * Tests whether a value is one of the entries of a single table, flattened to strings through
 * ToStringList. GetResult parses the tested value and each entry for the given value type and
 * checks for an exact match. For strings it can instead compare in lower case when case
 * sensitivity is off. The constructor flags decide whether messages name the table alone or the
 * table and its data, and whether a case note is added to the wording.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests
{
    internal class MemberOfTable<T> : ValueTest
    {
        /// <summary>
        /// Affects only the String branch of GetResult and the CaseMssg text; numeric and hex
        /// comparisons are unaffected.
        /// </summary>
        private readonly bool _caseSensitive;
        /// <summary>
        /// Selects between GetTableNameAndData and GetTableName when the table is described in
        /// messages.
        /// </summary>
        private readonly bool _listMembers;
        private Table<T> ConstraintList { get; set; }

        public MemberOfTable(Table<T> constraintSet, bool listMembers = true, bool caseSensitive = true)
        {
            ConstraintList = constraintSet;
            _listMembers = listMembers;
            _caseSensitive = caseSensitive;
        }

        public string ExpectedValueInvalidTypeMessage
        {
            get { return "One or more expected values ({0}) is not a valid {1} type."; }
        }

        public override string Description
        {
            get { return "Member Of Table"; }
        }

        /// <summary>
        /// Empty when case-sensitive, so the messages read unchanged; otherwise the phrase is
        /// appended just before the final question mark, or at the end of the pass text.
        /// </summary>
        protected virtual string CaseMssg
        {
            get { return _caseSensitive ? string.Empty : " ignoring case "; }
        }

        public override string TestResultMessage
        {
            get
            {
                return Description + " Test: Is the " + ValueDescription + " present ({0}) a member of the expected" +
                       "{1}values in ({2})" + CaseMssg + "?";
            }
        }

        protected override string PassCondition
        {
            get
            {
                return "the " + ValueDescription + " of ({0}) is a member of the expected" +
                       "{1}values in ({2})" + CaseMssg;
            }
        }

        public override string ConstraintValue(eValueType vt)
        {
            // The value type is not used; the description depends only on the flag.
            return _listMembers ? ConstraintList.GetTableNameAndData() : ConstraintList.GetTableName();
        }

        protected override bool GetResult(string testValue, eValueType valueType,
            out bool testValueParsed, out bool constraintValueParsed, out eResult result)
        {
            bool valueTypeSupported;
            switch (valueType)
            {
                case eValueType.String:
                    valueTypeSupported = true;
                    testValueParsed = constraintValueParsed = true;
                    // Case-sensitive lookups use ToStringList() as is. Otherwise the tested value
                    // is lower-cased and looked up in ToStringList(-1), so a match needs that list
                    // to hold the entry in lower case: "ABC" finds an entry only if that list
                    // contains "abc".
                    result = _caseSensitive
                        ? (ConstraintList.ToStringList().Contains(testValue) ? eResult.Pass : eResult.Fail)
                        : (ConstraintList.ToStringList(-1).Contains(testValue.ToLower()) ? eResult.Pass : eResult.Fail);
                    break;
                case eValueType.Integer:
                    valueTypeSupported = true;
                    // The table is flattened afresh on every call; numeric matching ignores the
                    // case flag because parsed numbers have no case.
                    var list = ConstraintList.ToStringList();
                    var constraint = new long[list.Count];
                    testValueParsed = long.TryParse(testValue, out long test);
                    constraintValueParsed = true;
                    // An entry that fails to parse clears constraintValueParsed but does not stop
                    // the loop, so the remaining entries are still parsed.
                    for (var i = 0; i < list.Count; i++)
                    {
                        if (!long.TryParse(list[i], out constraint[i]))
                        {
                            constraintValueParsed = false;
                        }
                    }

                    // Membership is by parsed value: a table entry "10" matches a tested "010".
                    result = constraint.Contains(test) ? eResult.Pass : eResult.Fail;

                    break;
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    valueTypeSupported = true;
                    var list2 = ConstraintList.ToStringList();
                    var constraint2 = new ulong[list2.Count];
                    testValueParsed = ulong.TryParse(testValue, out ulong test2);
                    constraintValueParsed = true;

                    for (var i = 0; i < list2.Count; i++)
                    {
                        if (!ulong.TryParse(list2[i], out constraint2[i]))
                        {
                            constraintValueParsed = false;
                        }
                    }

                    result = constraint2.Contains(test2) ? eResult.Pass : eResult.Fail;

                    break;
                case eValueType.Decimal:
                    valueTypeSupported = true;
                    var list3 = ConstraintList.ToStringList();
                    var constraint3 = new double[list3.Count];
                    testValueParsed = double.TryParse(testValue, out double test3);
                    constraintValueParsed = true;
                    for (var i = 0; i < list3.Count; i++)
                    {
                        if (!double.TryParse(list3[i], out constraint3[i]))
                        {
                            constraintValueParsed = false;
                        }
                    }

                    // Double equality makes "2.50" and "2.5" the same member.
                    result = constraint3.Contains(test3) ? eResult.Pass : eResult.Fail;
                    break;
                case eValueType.Hexadecimal:
                    valueTypeSupported = true;
                    var list4 = ConstraintList.ToStringList();
                    var constraint4 = new uint[list4.Count];
                    // Both sides use the same Ascii hex conversion, so a match compares uint
                    // results rather than the hex text.
                    testValueParsed = Ascii.AsciiEncodedHexStringToUint(testValue, out uint test4);
                    constraintValueParsed = true;
                    for (var i = 0; i < list4.Count; i++)
                    {
                        if (!Ascii.AsciiEncodedHexStringToUint(list4[i], out constraint4[i]))
                        {
                            constraintValueParsed = false;
                        }
                    }

                    result = constraint4.Contains(test4) ? eResult.Pass : eResult.Fail;
                    break;
                // Other value types return false, clear both parse flags and leave the verdict
                // Unverified.
                default:
                    valueTypeSupported = false;
                    testValueParsed = false;
                    constraintValueParsed = false;
                    result = eResult.Unverified;
                    break;
            }
            return valueTypeSupported;
        }
    }
}
