/*
 * Tests whether a value appears in any of several tables, each flattened to strings through
 * ToStringList. For strings the lookup is an exact match across the tables. For numbers and hex,
 * each table's entries are parsed for the value type and searched in order until one table
 * contains the parsed test value. ConstraintValue lists the tables, by name alone or with their
 * data, joined with " Or" so messages read as alternatives; there is no negation or
 * case-insensitive option.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests
{
    public class MemberOfTables<T> : ValueTest
    {
        /// <summary>
        /// Chooses, for every table alike, between GetTableNameAndData and GetTableName in
        /// ConstraintValue.
        /// </summary>
        private readonly bool _listMembers;
        /// <summary>
        /// Order matters for the numeric branches, which stop at the first table holding the value.
        /// </summary>
        private List<Table<T>> ConstraintList { get; set; }

        public MemberOfTables(List<Table<T>> constraintSet, bool listMembers = true)
        {
            ConstraintList = constraintSet;
            _listMembers = listMembers;
        }

        public string ExpectedValueInvalidTypeMessage
        {
            get { return "One or more expected values ({0}) is not a valid {1} type."; }
        }

        public override string Description
        {
            get { return "Member Of Tables"; }
        }

        public override string TestResultMessage
        {
            get
            {
                return Description + " Test: Is the " + ValueDescription + " present ({0}) a member of the expected" +
                       "{1}values in {2}?";
            }
        }

        protected override string PassCondition
        {
            get
            {
                return "the " + ValueDescription + " of ({0}) is a member of the expected" +
                       "{1}values in {2}";
            }
        }

        /// <summary>
        /// valueType is unused; each table becomes one list item, either its name alone or its name
        /// and data, and CsvFormat joins the items with " Or".
        /// </summary>
        public override string ConstraintValue(eValueType valueType)
        {
            var list = ConstraintList.Select(
                tab => _listMembers ? tab.GetTableNameAndData() : tab.GetTableName())
                .ToList();
            return CsvFormat.GetCsvFromList(list, " Or", true);
        }

        protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed,
            out bool constraintValueParsed, out eResult result)
        {
            bool valueTypeSupported;
            switch (valueType)
            {
                case eValueType.String:
                    valueTypeSupported = true;
                    constraintValueParsed = testValueParsed = true;
                    // Any stops at the first table whose string list contains the value, using
                    // exact, case-sensitive string equality; with no tables the result is Fail.
                    result = (ConstraintList.Any(tab => tab.ToStringList().Contains(testValue))
                        ? eResult.Pass
                        : eResult.Fail);
                    break;
                case eValueType.Integer:
                    valueTypeSupported = true;
                    // Every table is flattened up front, even though tables after a match are
                    // never parsed.
                    var tables = ConstraintList
                        .Select(tab => tab.ToStringList())
                        .ToList();
                    // Starting from Fail with both flags true means an empty table list yields
                    // Fail while still reporting both sides as parsed.
                    result = eResult.Fail;
                    testValueParsed = constraintValueParsed = true;
                    foreach (var t in tables)
                    {
                        var list = t;
                        var constraint = new long[list.Count];
                        // The tested value is re-parsed for each table; the outcome is the same
                        // every time, so testValueParsed reflects it once at least one table
                        // exists.
                        testValueParsed = long.TryParse(testValue, out long test);

                        for (var j = 0; j < list.Count; j++)
                        {
                            // A bad entry clears constraintValueParsed for the whole test, but
                            // only tables visited before the loop breaks are checked.
                            if (!long.TryParse(list[j], out constraint[j]))
                            {
                                constraintValueParsed = false;
                            }
                        }

                        // Example: with tables ["1","2"] and ["x","3"] and test "3", the first
                        // table misses, and the second clears constraintValueParsed on "x" and
                        // then passes; a test of "2" passes at the first table and the flag stays
                        // true.
                        if (!constraint.Contains(test))
                        {
                            continue;
                        }

                        result = eResult.Pass;
                        break;
                    }
                    break;
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    valueTypeSupported = true;
                    var t2 = ConstraintList
                        .Select(tab => tab.ToStringList())
                        .ToList();
                    result = eResult.Fail;
                    testValueParsed = constraintValueParsed = true;
                    foreach (var t in t2)
                    {
                        var list = t;
                        var constraint = new ulong[list.Count];
                        testValueParsed = ulong.TryParse(testValue, out ulong test);

                        for (var j = 0; j < list.Count; j++)
                        {
                            if (!ulong.TryParse(list[j], out constraint[j]))
                            {
                                constraintValueParsed = false;
                            }
                        }

                        // Same first-match search as the Integer branch but with ulong parsing, so
                        // negative entries fail to parse and clear constraintValueParsed.
                        if (!constraint.Contains(test))
                        {
                            continue;
                        }

                        result = eResult.Pass;
                        break;
                    }
                    break;
                case eValueType.Decimal:
                    valueTypeSupported = true;
                    var t3 = ConstraintList
                        .Select(tab => tab.ToStringList())
                        .ToList();
                    result = eResult.Fail;
                    testValueParsed = constraintValueParsed = true;
                    foreach (var t in t3)
                    {
                        var list = t;
                        var constraint = new double[list.Count];
                        testValueParsed = double.TryParse(testValue, out double test);

                        for (var j = 0; j < list.Count; j++)
                        {
                            if (!double.TryParse(list[j], out constraint[j]))
                            {
                                constraintValueParsed = false;
                            }
                        }

                        // Double equality lets "1.50" in a table match a tested "1.5".
                        if (!constraint.Contains(test))
                        {
                            continue;
                        }

                        result = eResult.Pass;
                        break;
                    }
                    break;
                case eValueType.Hexadecimal:
                    valueTypeSupported = true;
                    var t4 = ConstraintList
                        .Select(tab => tab.ToStringList())
                        .ToList();
                    result = eResult.Fail;
                    testValueParsed = constraintValueParsed = true;
                    foreach (var t in t4)
                    {
                        var list = t;
                        var constraint = new uint[list.Count];
                        // The tested value and each entry go through the same Ascii helper, so
                        // matches compare uint values rather than hex text.
                        testValueParsed = Ascii.AsciiEncodedHexStringToUint(testValue, out uint test);

                        for (var j = 0; j < list.Count; j++)
                        {
                            if (!Ascii.AsciiEncodedHexStringToUint(list[j], out constraint[j]))
                            {
                                constraintValueParsed = false;
                            }
                        }

                        if (!constraint.Contains(test))
                        {
                            continue;
                        }

                        result = eResult.Pass;
                        break;
                    }
                    break;
                // Unhandled value types return false, with both parse flags false and an
                // Unverified verdict.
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
