/*
 * Tests whether a value appears in at least one of several Table<T> objects, treating the tables
 * as alternatives joined by "Or". ConstraintValue lists each table by name, or by name and data,
 * through CsvFormat. GetResult converts every table to strings first. For numeric types it then
 * walks the tables in order, parsing one table's entries at a time, and stops at the first table
 * whose parsed values contain the parsed test value; the parse flags therefore describe only the
 * tables visited before that stop. Unlike MemberOfTable, there is no case-insensitive option, and
 * the decimal path parses with the current culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
    ///<summary>A set of constraints to which to compare values to determine pass/fail.</summary>
    public class MemberOfTables<T> : ValueTest
    {
        /// <summary>
        /// When true, ConstraintValue shows each table's name and data; when false, names only.
        /// </summary>
        private readonly bool _listMembers;

        ///<summary>A table of constraint values to which the test value is compared as a member.</summary>
        private List<Table<T>> _constraintSet;

        ///<summary>Used to evaluate the constraint.</summary>
        public MemberOfTables(List<Table<T>> constraintSet, bool listMembers = true)
        {
            ConstraintList = constraintSet;
            _listMembers = listMembers;
        }


        /// <seealso cref="ValueTest.Description"/>
        public override string Description { get { return "Member Of Tables"; } }

        /// <seealso cref="ValueTest.PassCondition"/>
        public override string PassCondition
        {
            get
            {
                return "the " + ValueDescription + " of ({0}) is a member of the expected{1}values in {2}";
            }
        }

        /// <seealso cref="ValueTest.TestResultMessage"/>
        public override string TestResultMessage
        {
            get
            {
                return Description + " Test: Is the " +
                    ValueDescription + " present ({0}) a member of the expected{1}values in {2}?";
            }
        }

        /// <seealso cref="ValueTest.TestResultMessageShort"/>
        public override string TestResultMessageShort
        {
            get
            {
                return "({0}) " + ValueDescription + " is in{1}values {2}";
            }
        }

        /// <summary>The message associated with a constraint value that is of the wrong type.</summary>
        public string ExpectedValueInvalidTypeMessage
        {
            get { return "One or more expected values ({0}) is not a valid {1} type."; }
        }

        /// <summary>List of states that can match the value being tested.</summary>
        private List<Table<T>> ConstraintList { get { return _constraintSet; } set { _constraintSet = value; } }

        /// <seealso cref="ValueTest.ConstraintValue"/>
        public override string ConstraintValue(eValueType valueType)
        {
            // Produces one string per table, in list order, chosen by _listMembers; 100 is passed
            // to GetTableNameAndData unchanged.
            var tables = ConstraintList.Select(tab => (_listMembers ? tab.GetTableNameAndData(100) : tab.GetTableName())).ToList();
            // Joins the table strings with " Or" through the CsvFormat helper, presenting the
            // tables as alternatives.
            return CsvFormat.GetCsvFromList(tables, " Or", true);
        }

        /// <seealso cref="ValueTest.GetResult"/>
        override protected bool GetResult
            (string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result, bool parseDataWide = false)
        {
            bool considered;
            List<List<string>> cConstraintList;
            List<string> cList;
            // Wide parsing, when requested for a type in CanParseWide, routes to the double
            // comparison and always counts as considered.
            if (parseDataWide && CanParseWide.Contains(valueType))
            {
                ParseAsDecimal(testValue, out testValueParsed, out constraintValueParsed, out result);
                return true;
            }
            switch (valueType)
            {
                case eValueType.String:
                    considered = true;
                    constraintValueParsed = testValueParsed = true;
                    // Uses a case-sensitive Contains on each table's string list, and Any stops at
                    // the first table holding the exact text. No parsing is involved, so both
                    // flags are true.
                    result = ConstraintList.ToList().Any(tab => tab.ToStringList(0).Contains(testValue)) ? eResult.Ok : eResult.Error;
                    break;
                case eValueType.Integer:
                    considered = true;
                    // Every table is converted to strings up front, including any the loop below
                    // never reaches.
                    cConstraintList = ConstraintList.Select(tab => tab.ToStringList(0)).ToList();
                    result = eResult.Error;
                    // Both flags start true; with an empty table list the loop never runs, so they
                    // stay true and result stays Error.
                    testValueParsed = constraintValueParsed = true;
                    foreach (var cConstraint in cConstraintList.ToList())
                    {
                        cList = cConstraint;
                        var cil = new long[cList.Count];
                        long testInt;
                        // The test value is re-parsed for each table visited. The outcome is the
                        // same every time, so the flag ends as that single parse result once any
                        // table is visited.
                        testValueParsed = long.TryParse(testValue, out testInt);

                        for (int i = 0; i < cList.Count; i++)
                        {
                            // A failed entry clears constraintValueParsed for the rest of the call
                            // but does not stop the scan of the current table.
                            if (!long.TryParse(cList[i], out cil[i]))
                                constraintValueParsed = false;
                        }
                        // Example: table A holds "1" and "2", table B holds "x" and "5", and the
                        // test is "2". A's parsed values contain 2, so result becomes Ok and the
                        // loop breaks; B's "x" is never parsed and constraintValueParsed stays
                        // true. With test "5", both tables are parsed, the flag turns false on
                        // "x", and result is still Ok.
                        if (!cil.Contains(testInt)) continue;
                        result = eResult.Ok;
                        break;
                    }
                    break;
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    considered = true;
                    cConstraintList = ConstraintList.Select(tab => tab.ToStringList(0)).ToList();
                    result = eResult.Error;
                    testValueParsed = constraintValueParsed = true;
                    foreach (var cConstraint in cConstraintList.ToList())
                    {
                        cList = cConstraint;
                        var cpl = new ulong[cList.Count];
                        ulong testULong;
                        // ulong parsing rejects "-1" and other negative text, which sets
                        // testValueParsed false.
                        testValueParsed = ulong.TryParse(testValue, out testULong);
                        for (int i = 0; i < cList.Count; i++)
                        {
                            if (!ulong.TryParse(cList[i], out cpl[i]))
                                constraintValueParsed = false;
                        }
                        if (!cpl.Contains(testULong)) continue;
                        result = eResult.Ok;
                        break;
                    }
                    break;
                case eValueType.Decimal:
                    considered = true;
                    ParseAsDecimal(testValue, out testValueParsed, out constraintValueParsed, out result);
                    break;
                case eValueType.Hexadecimal:
                    considered = true;
                    cConstraintList = ConstraintList.Select(tab => tab.ToStringList(0)).ToList();
                    result = eResult.Error;
                    testValueParsed = constraintValueParsed = true;
                    foreach (var cConstraint in cConstraintList.ToList())
                    {
                        cList = cConstraint;
                        var chl = new uint[cList.Count];
                        uint testUint;
                        // Both sides go through the same Ascii hex helper, so tables are matched
                        // by numeric value rather than by spelling.
                        testValueParsed = Ascii.AsciiEncodedHexStringToUint(testValue, out testUint);
                        for (int i = 0; i < cList.Count; i++)
                        {
                            if (!Ascii.AsciiEncodedHexStringToUint(cList[i], out chl[i]))
                                constraintValueParsed = false;
                        }
                        if (!chl.Contains(testUint)) continue;
                        result = eResult.Ok;
                        break;
                    }
                    break;
                // Unhandled types report not considered, with both flags false and result Error.
                default:
                    considered = false;
                    testValueParsed = false;
                    constraintValueParsed = false;
                    result = eResult.Error;
                    break;
            }
            return considered;
        }

        private void ParseAsDecimal(string testValue, out bool testValueParsed, out bool constraintValueParsed, out eResult result)
        {
            // Shared by the Decimal case and the wide-parse path; it follows the same
            // table-by-table scan and early stop as the integer cases.
            var cConstraintList = ConstraintList.Select(tab => tab.ToStringList(0)).ToList();
            result = eResult.Error;
            constraintValueParsed = testValueParsed = true;
            foreach (var lst in cConstraintList.ToList())
            {
                var cwComps = new double[lst.Count];
                Double wTestVal;
                // double.TryParse without a format provider uses the current culture, so the same
                // text can yield different numbers on machines with different decimal separators.
                // MemberOfTable's version uses the invariant culture instead.
                testValueParsed = double.TryParse(testValue, out wTestVal);
                for (int i = 0; i < lst.Count; i++)
                {
                    if (!double.TryParse(lst[i], out cwComps[i]))
                        constraintValueParsed = false;
                }
                // Double equality is exact: "2.50" and "2.5" match, while 2.5 and 2.5000001 do
                // not.
                if (!cwComps.Contains(wTestVal)) continue;
                result = eResult.Ok;
                break;
            }
        }
    }
}
