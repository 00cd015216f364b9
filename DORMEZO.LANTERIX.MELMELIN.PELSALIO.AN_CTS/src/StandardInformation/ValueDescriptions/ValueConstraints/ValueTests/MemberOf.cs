/*
 * Tests whether a value belongs to a fixed list of expected strings, or, with the negate option,
 * that it does not. GetResult parses the tested value and every list entry according to the value
 * type, then looks the value up with an exact match and flips the outcome through XOR with the
 * negate flag. ConstraintValue renders the list for messages, first trying to condense it through
 * ValueTypeStrings, and the wording properties insert "not" when negating.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests
{
    internal class MemberOf : ValueTest
    {
        /// <summary>
        /// Inverts every membership verdict in GetResult and adds "not " to both messages.
        /// </summary>
        private readonly bool _negate;
        /// <summary>
        /// Kept as the caller's raw strings; each GetResult call re-parses the entries for the
        /// value type it is given.
        /// </summary>
        private List<string> ConstraintList { get; set; }

        public MemberOf(List<string> constraintSet, bool negate = false)
        {
            ConstraintList = constraintSet;
            _negate = negate;
        }

        public string ExpectedValueInvalidTypeMessage
        {
            get { return "One or more expected values ({0}) is not a valid {1} type."; }
        }

        public override string Description
        {
            get { return _negate ? "Not Member Of" : "Member Of"; }
        }

        public override string TestResultMessage
        {
            get
            {
                return Description + " Test: Is the " + ValueDescription + " present ({0}) " +
                (_negate ? "not " : "") + "a member of the{1}values ({2})?";
            }
        }

        protected override string PassCondition
        {
            get
            {
                return "the " + ValueDescription + " of ({0}) is " + (_negate ? "not " : "") +
                    "a member of the expected{1}values ({2})";
            }
        }

        public override string ConstraintValue(eValueType vt)
        {
            //this condenses the table values into array format where applicable
            var condenseResult = new ValueTypeStrings().GetCondensedList(ConstraintList, out List<string> retList, vt);

            // GetCondensedList reports through its return value whether it produced a condensed
            // list; if it did, retList is shown, otherwise the original entries, and either way
            // the CSV text is wrapped in square brackets.
            return string.Format("[{0}]", CsvFormat.GetCsvFromList(condenseResult? retList : ConstraintList, true));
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
                    // XOR with _negate flips the outcome: with entries ["A","B"], "A" passes
                    // normally and fails when negated, while "C" does the reverse; an empty list
                    // fails every value unless negated. The comparison is plain string equality,
                    // so case and whitespace must match exactly.
                    result = (ConstraintList.Contains(testValue)) ^ _negate ? eResult.Pass : eResult.Fail;
                    break;

                case eValueType.Integer:
                    valueTypeSupported = true;
                    var list = ConstraintList;
                    var constraint = new long[list.Count];
                    testValueParsed = long.TryParse(testValue, out long test);
                    constraintValueParsed = true;
                    // A failed entry only clears constraintValueParsed; the loop carries on, so
                    // every remaining entry is still parsed and kept.
                    for (var i = 0; i < list.Count; i++)
                    {
                        if (!long.TryParse(list[i], out constraint[i]))
                        {
                            constraintValueParsed = false;
                        }
                    }

                    // Matching is on parsed numbers, not text, so "007" in the list matches a
                    // tested "7".
                    result = constraint.Contains(test) ^ _negate ? eResult.Pass : eResult.Fail;

                    break;
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    valueTypeSupported = true;
                    var list2 = ConstraintList;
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

                    result = constraint2.Contains(test2) ^ _negate ? eResult.Pass : eResult.Fail;

                    break;
                case eValueType.Decimal:
                    valueTypeSupported = true;
                    var list3 = ConstraintList;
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

                    // Comparison is by double equality, so a list entry "1.0" matches a tested
                    // "1".
                    result = constraint3.Contains(test3) ^ _negate ? eResult.Pass : eResult.Fail;
                    break;
                case eValueType.Hexadecimal:
                    valueTypeSupported = true;
                    var list4 = ConstraintList;
                    var constraint4 = new uint[list4.Count];
                    // Hex entries and the tested value go through the same Ascii conversion, so
                    // membership compares the resulting uint values.
                    testValueParsed = Ascii.AsciiEncodedHexStringToUint(testValue, out uint test4);
                    constraintValueParsed = true;
                    for (var i = 0; i < list4.Count; i++)
                    {
                        if (!Ascii.AsciiEncodedHexStringToUint(list4[i], out constraint4[i]))
                        {
                            constraintValueParsed = false;
                        }
                    }

                    result = constraint4.Contains(test4) ^ _negate ? eResult.Pass : eResult.Fail;
                    break;
                // Unhandled types report unsupported, with both parse flags false and an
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
