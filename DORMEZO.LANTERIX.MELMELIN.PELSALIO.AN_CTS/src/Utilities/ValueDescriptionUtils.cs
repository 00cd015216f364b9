/*
 * Provides display names for value types, and condenses lists of number strings by replacing each
 * run of four or more consecutive ascending values with one "first to last" entry.
 * GetCondensedList works in two passes. First, a per-type pass parses the strings and records the
 * start and end index of every qualifying run in one flat list. Then a shared pass copies the
 * original strings, putting the run text wherever a start/end pair appears. Because the output
 * reuses the input strings, run text keeps their original spelling, such as leading zeros or hex
 * digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities
{
    public class ValueDescriptionUtils
    {
        /// <summary>
        /// Enum values without a case map to an empty string.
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

        /// <summary>
        /// Returns true only when at least one run was condensed. On any false return except the
        /// default case, condensedList is left empty, so its contents are meaningful only on true.
        /// The default case hands back the input list itself.
        /// </summary>
        public bool GetCondensedList(List<string> listToCondense, out List<string> condensedList, eValueType vt)
        {
            condensedList = new List<string>();
            // Flat list of pairs: entries 0 and 1 hold the first run's start and end indexes,
            // entries 2 and 3 the next run's, and so on, in ascending order.
            var condensedReturnIndexes = new List<int>();

            switch (vt)
            {
                // Strings that don't parse as long become null instead of ending the method, so
                // text entries simply break runs.
                case eValueType.String:
                    var dataInListAsLong = new long?[listToCondense.Count];
                    var i = 0;
                    foreach (var t in listToCondense)
                    {
                        long testLong;
                        if (!long.TryParse(t, out testLong))
                        {
                            dataInListAsLong[i++] = null;
                        }
                        else
                        {
                            dataInListAsLong[i++] = testLong;
                        }
                    }
                    var startingCondenseIndex = 0;
                    var numberInList = 1;
                    // A run grows while each value is exactly one more than the previous; an equal
                    // or descending neighbour ends it. numberInList counts the run's length,
                    // including its first entry.
                    for (var j = 1; j < dataInListAsLong.Length; j++)
                    {
                        // A null on either side ends the run: a null previous value is excluded by
                        // the first check, and a null current value makes the lifted comparison
                        // false.
                        if (dataInListAsLong[j - 1] != null && dataInListAsLong[j] == dataInListAsLong[j-1] + 1)
                        {
                            numberInList++;
                            // The last element has no successor to trigger the closing check
                            // below, so a run that reaches the end of the list is recorded here.
                            if (j == dataInListAsLong.Length - 1)
                            {
                                if (numberInList > 3)
                                {
                                    condensedReturnIndexes.AddRange(new List<int> {startingCondenseIndex, j});
                                }
                            }
                            continue;
                        }
                        // More than 3 means four or more entries. For "1","2","3","4","7", the
                        // pair 0,3 is recorded when 7 breaks the run, while a run of only three
                        // stays as separate entries.
                        if (numberInList > 3)
                        {
                            condensedReturnIndexes.AddRange(new List<int> { startingCondenseIndex, j - 1 });
                        }
                        startingCondenseIndex = j;
                        numberInList = 1;
                    }
                    break;
                case eValueType.Integer:
                    var listToCondenseAsInt = new long[listToCondense.Count];
                    // Where is lazy, so the TryParse calls that fill the array run only while
                    // Any() enumerates, and they stop at the first failure. A single unparsable
                    // string makes the whole method return false.
                    if (listToCondense.Where((t, i2) => !Int64.TryParse(t, out listToCondenseAsInt[i2])).Any())
                        return false;

                    var startingCondenseIndex2 = 0;
                    var numberInList2 = 1;
                    for (var j = 1; j < listToCondenseAsInt.Length; j++)
                    {
                        if (listToCondenseAsInt[j] == listToCondenseAsInt[j - 1] + 1)
                        {
                            numberInList2++;
                            if (j == listToCondenseAsInt.Length - 1)
                            {
                                if (numberInList2 > 3)
                                {
                                    condensedReturnIndexes.AddRange(new List<int> { startingCondenseIndex2, j });
                                }
                            }
                            continue;
                        }
                        if (numberInList2 > 3)
                        {
                            condensedReturnIndexes.AddRange(new List<int> { startingCondenseIndex2, j-1 });
                        }
                        startingCondenseIndex2 = j;
                        numberInList2 = 1;
                    }
                    break;
                case eValueType.Hexadecimal:
                    var hexListToCondenseAsUInt = new ulong[listToCondense.Count];
                    // Same approach for hex strings, parsed through the library's hex converter
                    // into ulong values.
                    if (listToCondense.Where((t, i2) => !Library.Ascii.AsciiEncodedHexStringToUint(t, out hexListToCondenseAsUInt[i2])).Any())
                        return false;

                    var startingCondenseIndex3 = 0;
                    var numberInList3 = 1;
                    for (var j = 1; j < hexListToCondenseAsUInt.Length; j++)
                    {
                        if (hexListToCondenseAsUInt[j] == hexListToCondenseAsUInt[j - 1] + 1)
                        {
                            numberInList3++;
                            if (j == hexListToCondenseAsUInt.Length - 1)
                            {
                                if (numberInList3 > 3)
                                {
                                    condensedReturnIndexes.AddRange(new List<int> { startingCondenseIndex3, j });
                                }
                            }
                            continue;
                        }
                        if (numberInList3 > 3)
                        {
                            condensedReturnIndexes.AddRange(new List<int> { startingCondenseIndex3, j - 1 });
                        }
                        startingCondenseIndex3 = j;
                        numberInList3 = 1;
                    }
                    break;
                case eValueType.PositiveInteger:
                case eValueType.NonNegativeInteger:
                    // Both unsigned kinds parse as ulong, so any negative entry makes the method
                    // return false.
                    var listToCondenseAsUInt = new ulong[listToCondense.Count];
                    if (listToCondense.Where((t, i2) => !UInt64.TryParse(t, out listToCondenseAsUInt[i2])).Any())
                        return false;

                    var startingCondenseIndex4 = 0;
                    var numberInList4 = 1;
                    for (var j = 1; j < listToCondenseAsUInt.Length; j++)
                    {
                        if (listToCondenseAsUInt[j] == listToCondenseAsUInt[j - 1] + 1)
                        {
                            numberInList4++;
                            if (j == listToCondenseAsUInt.Length - 1)
                            {
                                if (numberInList4 > 3)
                                {
                                    condensedReturnIndexes.AddRange(new List<int> { startingCondenseIndex4, j });
                                }
                            }
                            continue;
                        }
                        if (numberInList4 > 3)
                        {
                            condensedReturnIndexes.AddRange(new List<int> { startingCondenseIndex4, j - 1 });
                        }
                        startingCondenseIndex4 = j;
                        numberInList4 = 1;
                    }
                    break;
                default:
                    condensedList = listToCondense;
                    return false;
            }

            // Also covers empty and single-element lists, where the scan loops never run.
            if (condensedReturnIndexes.Count == 0)
                return false;

            var condensedReturnIt = 0;
            // condensedIt advances twice per pair, once inside the format call and once by the
            // loop. C# evaluates arguments left to right, so the first argument reads the start
            // index and the second the end index. With indexes [0,3] over "1","2","3","4","7",
            // nothing is copied before index 0, "1 to 4" is added, and copying resumes at index 4.
            for (var condensedIt = 0; condensedIt < condensedReturnIndexes.Count; condensedIt++)
            {
                for (var it = condensedReturnIt; it < condensedReturnIndexes[condensedIt]; it++)
                {
                    condensedList.Add(listToCondense[it]);
                }
                condensedList.Add(string.Format("{0} to {1}", listToCondense[condensedReturnIndexes[condensedIt++]],
                                                listToCondense[condensedReturnIndexes[condensedIt]]));
                // Resumes copying just after the end of the run.
                condensedReturnIt = condensedReturnIndexes[condensedIt]+1;
            }
            // Copies the entries that follow the last run, such as "7" in the example above.
            for (var it = condensedReturnIt; it < listToCondense.Count; it++)
            {
                condensedList.Add(listToCondense[it]);
            }

            return true;
        }
    }
}
