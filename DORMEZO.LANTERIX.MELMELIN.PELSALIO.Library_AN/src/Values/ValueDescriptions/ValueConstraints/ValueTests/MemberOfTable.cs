/*
 * Tests whether a value appears among the entries of a Table<T>, comparing either as text or as
 * parsed numbers depending on the eValueType. The table's entries arrive as strings from
 * ToStringList. The numeric cases parse every entry into an array of the target type, flag any
 * entry that fails to parse, and then look for the parsed test value by exact equality. The
 * case-sensitivity flag changes both the String comparison and, through CaseMssg, the wording of
 * every message template. The listMembers flag decides whether ConstraintValue shows the table's
 * data or only its name.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
    ///<summary>A set of constraints to which to compare values to determine pass/fail.</summary>
    public class MemberOfTable<T> : ValueTest
    {
        /// <summary>
        /// Set at construction; false switches the String case to a lowercased comparison and adds
        /// " ignoring case " to the messages.
        /// </summary>
        private readonly bool _caseSensitive;
        /// <summary>
        /// When true, ConstraintValue includes the table contents; when false, only the table name.
        /// </summary>
        private readonly bool _listMembers;

        ///<summary>A table of constraint values to which the test value is compared as a member.</summary>
        private Table<T> _constraintTable;

        ///<summary>Used to evaluate the constraint.</summary>
        public MemberOfTable(Table<T> constraintSet, bool listMembers = true, bool caseSensitive = true)
        {
            ConstraintList = constraintSet;
            _listMembers = listMembers;
            _caseSensitive = caseSensitive;
        }


        /// <seealso cref="ValueTest.Description"/>
        public override string Description { get { return "Member Of Table"; } }

        /// <seealso cref="ValueTest.PassCondition"/>
        public override string PassCondition
        {
            get
            {
                return "the " + ValueDescription + " of ({0}) is a member of the expected{1}values in ({2})" + CaseMssg;
            }
        }

        /// <seealso cref="ValueTest.TestResultMessage"/>
        public override string TestResultMessage
        {
            get
            {
                return Description + " Test: Is the " +
                    ValueDescription + " present ({0}) a member of the expected{1}values in ({2})" + CaseMssg + "?";
            }
        }

        /// <seealso cref="ValueTest.TestResultMessageShort"/>
        public override string TestResultMessageShort
        {
            get
            {
                return ValueDescription + " ({0}) is in{1}({2})" + CaseMssg;
            }
        }

        /// <summary>The message associated with a constraint value that is of the wrong type.</summary>
        public string ExpectedValueInvalidTypeMessage
        {
            get { return "One or more expected values ({0}) is not a valid {1} type."; }
        }

        /// <summary>
        /// Appended to PassCondition, TestResultMessage and TestResultMessageShort. It is empty for
        /// case-sensitive tests, so those templates read unchanged, and it is virtual so a subclass
        /// can reword it.
        /// </summary>
        protected virtual string CaseMssg { get { return _caseSensitive ? string.Empty : " ignoring case "; } }

        /// <summary>List of states that can match the value being tested.</summary>
        private Table<T> ConstraintList { get { return _constraintTable; } set { _constraintTable = value; } }

        /// <seealso cref="ValueTest.ConstraintValue"/>
        public override string ConstraintValue(eValueType vt)
        {
            // GetTableNameAndData and GetTableName come from the Table type; the argument 100 is
            // passed through unchanged.
            return _listMembers
                       ? ConstraintList.GetTableNameAndData(100)
                       : ConstraintList.GetTableName();
        }

        /// <seealso cref="ValueTest.GetResult"/>
        override protected bool GetResult
            (string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result, bool parseDataWide = false)
        {
            // The wide-parse path compares as doubles with the same parsing as the Decimal case
            // and always counts as considered.
            if (parseDataWide && CanParseWide.Contains(valueType))
            {
                ParseAsDecimal(testValue, out testValueParsed, out constraintValueParsed, out result);
                return true;
            }

            bool considered;

            switch (valueType)
            {
                case eValueType.String:
                    considered = true;
                    // String entries need no parsing, so both flags are set true up front.
                    testValueParsed = constraintValueParsed = true;
                    // A case-sensitive test compares the raw test value against ToStringList(0).
                    // Otherwise the test value is lowercased with the current culture and looked
                    // up in the list returned for argument -1, so a match depends on how that list
                    // is cased.
                    result = _caseSensitive
                                 ? (ConstraintList.ToStringList(0).Contains(testValue) ? eResult.Ok : eResult.Error)
                                 : (ConstraintList.ToStringList(-1).Contains(testValue.ToLower()) ? eResult.Ok : eResult.Error);
                    break;
                case eValueType.Integer:
                    considered = true;
                    // Example: entries "3", "7" and "x" with test "7" give parsed slots 3, 7 and
                    // 0, since TryParse leaves the default on failure. constraintValueParsed ends
                    // false, and result is Ok because 7 is present.
                    var cic = ConstraintList.ToStringList(0);
                    long[] cil = new long[cic.Count];
                    long testInt;
                    testValueParsed = long.TryParse(testValue, out testInt);
                    constraintValueParsed = true;
                    for (int i = 0; i < cic.Count; i++)
                    {
                        // A failed entry clears the flag, but the loop continues, so every entry
                        // is tried and the flag reports whether any failed.
                        if (!long.TryParse(cic[i], out cil[i]))
                            constraintValueParsed = false;
                    }
                    // Contains uses exact equality on parsed numbers, so "007" and "7" both become
                    // 7 and match.
                    result = cil.Contains(testInt) ? eResult.Ok : eResult.Error;
                    break;
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    considered = true;
                    var cpc = ConstraintList.ToStringList(0);
                    ulong[] cpl = new ulong[cpc.Count];
                    ulong testULong;
                    // ulong parsing rejects negative text such as "-1", which leaves
                    // testValueParsed false.
                    testValueParsed = ulong.TryParse(testValue, out testULong);
                    constraintValueParsed = true;
                    for (int i = 0; i < cpc.Count; i++)
                    {
                        if (!ulong.TryParse(cpc[i], out cpl[i]))
                            constraintValueParsed = false;
                    }
                    result = cpl.Contains(testULong) ? eResult.Ok : eResult.Error;
                    break;
                case eValueType.Decimal:
                    considered = true;
                    ParseAsDecimal(testValue, out testValueParsed, out constraintValueParsed, out result);
                    break;

                case eValueType.Hexadecimal:
                    considered = true;
                    var chc = ConstraintList.ToStringList(0);
                    uint[] chl = new uint[chc.Count];
                    uint testUint;
                    // Test and table values both pass through the same Ascii hex helper, so they
                    // match by numeric value rather than by spelling.
                    testValueParsed = Ascii.AsciiEncodedHexStringToUint(testValue, out testUint);
                    constraintValueParsed = true;
                    for (int i = 0; i < chc.Count; i++)
                    {
                        if (!Ascii.AsciiEncodedHexStringToUint(chc[i], out chl[i]))
                            constraintValueParsed = false;
                    }
                    result = chl.Contains(testUint) ? eResult.Ok : eResult.Error;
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
            // Shared by the Decimal case and the wide-parse path. Entries and test value use
            // identical invariant-culture parsing, so "1,000" and "1000.0" both become 1000 and
            // match.
            var cstrComps = ConstraintList.ToStringList(0);
            double[] cwComps = new double[cstrComps.Count];
            Double wTestVal;
            testValueParsed = double.TryParse(testValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out wTestVal);
            constraintValueParsed = true;
            for (int i = 0; i < cstrComps.Count; i++)
            {
                if (!double.TryParse(cstrComps[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out cwComps[i]))
                    constraintValueParsed = false;
            }
            // Double equality is exact, so 0.1 and 0.10000001 do not match.
            result = cwComps.Contains(wTestVal) ? eResult.Ok : eResult.Error;
        }
    }
}
