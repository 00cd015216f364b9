/*
 * Builds display forms of value lists: each stretch of four or more consecutive values collapses
 * into one "first to last" entry. GetCondensedList parses the strings by value type and notes each
 * long run as a start/end index pair. It then copies the original strings into the result,
 * substituting one combined entry per run. GetString returns the wording for a value type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values
{

    public class ValueTypeStrings
    {
        #region Interface Members...

        /// <summary>
        /// True means at least one run was collapsed. False comes back when a numeric entry fails
        /// to parse or when nothing qualifies, and in both cases condensedList is empty. For a type
        /// with no case, condensedList is the caller's own list. Example:
        /// ["10","11","12","13","20","21"] becomes ["10 to 13","20","21"].
        /// </summary>
        public bool GetCondensedList(List<string> listToCondense, out List<string> condensedList, eValueType vt)
        {
            condensedList = new List<string>();

            // Holds index pairs in order, start then end, two entries per collapsed run.
            var displayList = new List<Int32>();

            switch (vt)
            {
                case eValueType.String:

                    #region String

                    // Strings that are not whole numbers are stored as null instead of failing, so
                    // text lists still condense any numeric runs they contain.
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
                    // count includes the element at start, so a run needs four elements before
                    // count > 3 holds.
                    var start = 0;
                    var count = 1;

                    for (var i = 1; i < listToCondenseAsInt.Length; i++)
                    {
                        // Breaks the run when the previous value is null, or when the current
                        // value is null or not exactly one above the previous; null never equals a
                        // number, so text entries stay separate.
                        if (listToCondenseAsInt[i - 1] == null ||
                            listToCondenseAsInt[i] != listToCondenseAsInt[i - 1] + 1)
                        {
                            // Saves the run that ended at i - 1, if it was long enough, before
                            // starting a new one at i.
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

                            // Only reached while a run is still growing at the final element;
                            // without this, a run ending the list would never be recorded.
                            // Example: ["7","8","9","10"] records the pair 0,3 at i = 3.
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
                    // Parsing happens inside the predicate through the out argument; Any returns
                    // at the first failure, which makes the method return false.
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
                    // Hex text is converted by Ascii.AsciiEncodedHexStringToUint, and the method
                    // gives up on the first string that does not convert.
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
                    // Both unsigned types share one parse, so a negative value fails to parse and
                    // the method returns false.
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
                    // No condensing for other types such as Decimal; the input list itself is
                    // handed back.
                    condensedList = listToCondense;
                    return false;
            }

            // Empty input, a single item, or no run of four all end here with an empty result.
            if (displayList.Count == 0)
            {
                return false;
            }

            var ndx = 0;

            // The pair is read in one pass: the pre-increment inside String.Format moves i from
            // the start index to the end index, and the loop's i++ skips to the next pair. The
            // entries before the run are copied first.
            for (var i = 0; i < displayList.Count; i++)
            {
                for (var j = ndx; j < displayList[i]; j++)
                {
                    condensedList.Add(listToCondense[j]);
                }

                condensedList.Add(String.Format("{0} to {1}", listToCondense[displayList[i]], listToCondense[displayList[++i]]));
                // The next copy starts right after the run's last index.
                ndx = displayList[i] + 1;
            }

            // Adds the entries after the final run unchanged.
            for (var i = ndx; i < listToCondense.Count; i++)
            {
                condensedList.Add(listToCondense[i]);
            }

            return true;
        }

        /// <summary>
        /// Gives the descriptive wording for a value type; any type not listed returns an empty
        /// string.
        /// </summary>
        public string GetString(eValueType vt)
        {
            switch (vt)
            {
                case eValueType.String:
                    return "string";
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

        #endregion
    }
}
