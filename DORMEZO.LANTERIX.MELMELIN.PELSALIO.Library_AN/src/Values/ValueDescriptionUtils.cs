/*
 * Shortens a list of value strings for display by replacing each run of four or more consecutive
 * values with a single "first to last" entry. GetCondensedList parses the strings according to the
 * value type and walks the parsed values. It records the start and end index of each qualifying
 * run as a pair in a working list. It then rebuilds the output from the original strings, so
 * entries outside runs keep their exact text. GetString gives the wording used for a value type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values
{
    public class ValueDescriptionUtils
    {
        /// <summary>
        /// Returns true only when at least one run was condensed. For the numeric types it returns
        /// false with an empty condensedList when any entry fails to parse, and also when no run
        /// qualifies. For an unlisted type it returns false and condensedList is the very list
        /// passed in. Example: ["1","2","3","4","7"] yields ["1 to 4","7"], while ["5","6","7"] has
        /// a run of only three and yields false.
        /// </summary>
        public bool GetCondensedList(List<string> listToCondense, out List<string> condensedList, eValueType vt)
        {
            condensedList = new List<string>();

            // Flat list of index pairs: each recorded run adds its start index and then its end
            // index, so the count is always even.
            var displayList = new List<Int32>();

            switch (vt)
            {
                case eValueType.String:

                    #region String

                    // Non-numeric entries become null so they can stay in the list; the String
                    // case never returns false for unparsable input.
                    Int64?[] listToCondenseAsInt = new Int64?[listToCondense.Count];
                    var intCount = 0;
                    foreach (var x in listToCondense.ToList())
                    {
                        var result = new Int64();
                        if (!Int64.TryParse(x, out result))
                        {
                            listToCondenseAsInt[intCount++] = null;
                        }
                        else
                        {
                            listToCondenseAsInt[intCount++] = result;
                        }
                    }
                    // start is the index where the current run began and count is its length; a
                    // run is kept only when count exceeds 3.
                    var start = 0;
                    var count = 1;

                    for (var i = 1; i < listToCondenseAsInt.Length; i++)
                    {
                        // A null on either side ends the run. The left test catches a null
                        // previous value, and a null current value compares unequal to any number
                        // under lifted nullable comparison, so text entries never join a run.
                        if (listToCondenseAsInt[i - 1] == null ||
                            listToCondenseAsInt[i] != listToCondenseAsInt[i - 1] + 1)
                        {
                            // The run just ended at i - 1 and is saved before start moves to the
                            // new element.
                            if (count > 3)
                            {
                                displayList.AddRange(new List<Int32> {start, i - 1});
                            }

                            start = i;
                            count = 1;
                        }
                        else
                        {
                            count++;

                            // A run that reaches the last element never meets a break, so it must
                            // be recorded here or it would be lost. Example: ["3","4","5","6"]
                            // reaches count 4 at i = 3 and records the pair 0,3.
                            if (i == listToCondenseAsInt.Length - 1)
                            {
                                if (count > 3)
                                {
                                    displayList.AddRange(new List<Int32> {start, i});
                                }
                            }
                        }
                    }

                    #endregion

                    break;
                case eValueType.Integer:

                    #region Integer

                    var listToCondenseAsInts = new Int64[listToCondense.Count];
                    // Any stops at the first string that fails to parse; the lambda's out argument
                    // fills the array slot with the same index as a side effect of the test.
                    if (listToCondense.Where((t, i) => !Int64.TryParse(t, out listToCondenseAsInts[i])).Any())
                    {
                        return false;
                    }

                    start = 0;
                    count = 1;

                    for (var i = 1; i < listToCondenseAsInts.Length; i++)
                    {
                        if (listToCondenseAsInts[i] != listToCondenseAsInts[i - 1] + 1)
                        {
                            if (count > 3)
                            {
                                displayList.AddRange(new List<Int32> {start, i - 1});
                            }

                            start = i;
                            count = 1;
                        }
                        else
                        {
                            count++;

                            if (i == listToCondenseAsInts.Length - 1)
                            {
                                if (count > 3)
                                {
                                    displayList.AddRange(new List<Int32> {start, i});
                                }
                            }
                        }
                    }

                    #endregion

                    break;
                case eValueType.Hexadecimal:

                    #region Hex 

                    var hexListToCondenseAsUInt = new UInt64[listToCondense.Count];
                    // Each string is converted by Ascii.AsciiEncodedHexStringToUint, and a single
                    // failed conversion returns false.
                    if (listToCondense.Where((t, i) => !Ascii.AsciiEncodedHexStringToUint(t, out hexListToCondenseAsUInt[i])).Any())
                    {
                        return false;
                    }

                    start = 0;
                    count = 1;

                    for (var i = 1; i < hexListToCondenseAsUInt.Length; i++)
                    {
                        if (hexListToCondenseAsUInt[i] != hexListToCondenseAsUInt[i - 1] + 1)
                        {
                            if (count > 3)
                            {
                                displayList.AddRange(new List<Int32> {start, i - 1});
                            }

                            start = i;
                            count = 1;
                        }
                        else
                        {
                            count++;

                            if (i == hexListToCondenseAsUInt.Length - 1)
                            {
                                if (count > 3)
                                {
                                    displayList.AddRange(new List<Int32> {start, i});
                                }
                            }
                        }
                    }

                    #endregion

                    break;
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:

                    #region Unsigned Int   

                    var listToCondenseAsUInt = new UInt64[listToCondense.Count];
                    // Positive and non-negative types both parse as unsigned, so a negative value
                    // fails to parse and returns false.
                    if (listToCondense.Where((t, i) => !UInt64.TryParse(t, out listToCondenseAsUInt[i])).Any())
                    {
                        return false;
                    }

                    start = 0;
                    count = 1;

                    for (var i = 1; i < listToCondenseAsUInt.Length; i++)
                    {
                        if (listToCondenseAsUInt[i] != listToCondenseAsUInt[i - 1] + 1)
                        {
                            if (count > 3)
                            {
                                displayList.AddRange(new List<Int32> {start, i - 1});
                            }

                            start = i;
                            count = 1;
                        }
                        else
                        {
                            count++;

                            if (i == listToCondenseAsUInt.Length - 1)
                            {
                                if (count > 3)
                                {
                                    displayList.AddRange(new List<Int32> {start, i});
                                }
                            }
                        }
                    }

                    #endregion

                    break;
                default:
                    // Types with no case here, such as Decimal, hand back the input list itself
                    // rather than a copy.
                    condensedList = listToCondense;
                    return false;
            }

            // An empty or one-item list, or one without a run of four, ends here.
            if (displayList.Count == 0)
            {
                return false;
            }

            var ndx = 0;

            // Each pass consumes one pair. displayList[i] is the start, the ++i inside the format
            // call moves to the end, and the loop's own i++ then reaches the next pair's start.
            // The entries between the previous run and this start are copied first.
            for (var i = 0; i < displayList.Count; i++)
            {
                for (var j = ndx; j < displayList[i]; j++)
                {
                    condensedList.Add(listToCondense[j]);
                }

                condensedList.Add(String.Format("{0} to {1}", listToCondense[displayList[i]], listToCondense[displayList[++i]]));
                // ndx now points just past the run, where the next copy begins.
                ndx = displayList[i] + 1;
            }

            // Copies whatever follows the last run.
            for (var i = ndx; i < listToCondense.Count; i++)
            {
                condensedList.Add(listToCondense[i]);
            }

            return true;
        }

        /// <summary>
        /// Maps a value type to the wording used in descriptions; any type not listed gives an
        /// empty string.
        /// </summary>
        public string GetString(eValueType vt)
        {
            switch (vt)
            {
                case eValueType.String:
                    return  "string";
                case eValueType.Integer:
                    return "Integer";
                case eValueType.PositiveInteger:
                    return "positive Integer";
                case eValueType.NonNegativeInteger:
                    return "non-negative Integer";
                case eValueType.Decimal:
                    return "decimal";
                case eValueType.Hexadecimal:
                    return "Hexadecimal";
                default:
                    return string.Empty;
            }
        }
    }
}
