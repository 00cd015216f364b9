/*
 * Runs two reusable conformance checks, each returning a Result that carries a level, the test
 * name, an Ok or Error outcome and an explanatory text. The sequence check validates that unsigned
 * integers start at a given value and rise by one without gaps. It can also require ascending
 * order or forbid duplicates, and it calls GetMissing to spell out each gap. The latent
 * workstation check combines a regular-expression match with a date-time check of the first two
 * space-separated tokens. Neither check keeps state between calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests
{
    public class CommonANTests
    {
        /// <summary>
        /// Level 2 check. When order is not important, the caller's list is sorted in place, so the
        /// caller sees it reordered afterwards. Each failure appends a sentence and sets Error, and
        /// the checks keep running, so one Result reports every problem found.
        /// </summary>
        public static Result IntListIsInSequenceWithNoGapsIgnoreOrder(string testName, string mnemonic,
                                                                      List<uint> theList, uint startValue,
                                                                      bool orderImportant = false,
                                                                      bool allowDuplicates = true)
        {
            string testDescription = string.Format("{0} values shall be sequentially assigned positive Integers " +
                                                   "starting from {1} and incremented by 1, {2} duplicate values.",
                                                   mnemonic,
                                                   startValue,
                                                   allowDuplicates ? "allowing" : "not allowing");
            var resultExplanation = new StringBuilder(testDescription);
            eResult result = eResult.Ok;
            // An empty list passes with only a short note, and the description sentence is left
            // out.
            if (theList.Count == 0)
            {
                return new Result(eLevel.L2, testName, eResult.Ok, string.Format(" No {0} values found.", mnemonic));
            }
            // Captured before sorting, so the messages quote the values in the order the caller
            // supplied.
            var values = CsvFormat.GetCsvFromList(theList, true);
            if (!orderImportant)
            {
                theList.Sort();
            }
            // After sorting this is the minimum; with order important it is simply the first
            // value. A mismatch is reported, but the gap scan still runs.
            if (theList[0] != startValue)
            {
                result = eResult.Error;
                resultExplanation.Append(string.Format(" The minimum {0} value is ({1}), but ({2}) is required.",
                                                       mnemonic,
                                                       theList[0],
                                                       startValue));
            }
            // current holds the highest value seen so far. It is seeded with startValue, so the
            // first item is compared against startValue + 1.
            var current = startValue;
            List<uint> foundValues = new List<uint>();
            List<uint> duplicates = new List<uint>();
            foreach (var item in theList.ToList())
            {
                var newVal = current + 1;
                // Example with startValue 1 and list [1, 2, 5]: items 1 and 2 do not exceed
                // current + 1, and current becomes 2. Then 5 > 3 reports a gap from 2 to 5 with
                // missing values (3, 4). Equal or lower items never count as gaps.
                if (item > newVal)
                {
                    result = eResult.Error;
                    string missing = GetMissing(newVal, item);
                    resultExplanation.Append(string.Format(" There is a gap in the {0} sequence [{1}] " +
                                                           "starting at value ({2}) and ending at {0} value ({3}). " +
                                                           "The {0} values not present are: [{4}].",
                                                           mnemonic,
                                                           values,
                                                           current,
                                                           item,
                                                           missing));
                }
                if(!allowDuplicates)
                {
                    // Contains is a linear scan, so this costs time quadratic in the list length.
                    // A value seen three times is recorded twice in duplicates.
                    if(foundValues.Contains(item))
                    {
                        duplicates.Add(item);
                    }
                }
                foundValues.Add(item);
                // Raising current only upward keeps it the running maximum, which the order check
                // below relies on.
                if (item > current)
                {
                    current = item;
                }
                if (orderImportant)
                {
                    // current was just raised to at least item, so this is true only when an
                    // earlier value was larger. For example, [1, 3, 2] flags 2.
                    if (item < current)
                    {
                        result = eResult.Error;
                        resultExplanation.Append(string.Format(" There is an invalid value ({2}) in the {0} sequence [{1}].",
                                                               mnemonic,
                                                               values,
                                                               item));
                    }
                }
            }
            if(!allowDuplicates)
            {
                if(duplicates.ToList().Any())
                {
                    result = eResult.Error;
                    resultExplanation.Append(string.Format(" The following duplicates were found in the {0} sequence: [{1}].",
                                                           mnemonic,
                                                           CsvFormat.GetCsvFromList(duplicates, true)));
                }
            }
            // Min and Max are used rather than positions because, when order is important, the
            // list was not sorted.
            if (result == eResult.Ok)
            {
                resultExplanation.Append(string.Format(" The {0} values present [{1}] form a sequential " +
                                                       "list starting at ({2}) and ending at ({3}) with " +
                                                       "no missing numbers in the sequence.",
                                                       mnemonic,
                                                       values,
                                                       theList.Min(),
                                                       theList.Max()));
            }
            return new Result(eLevel.L2, testName, result, resultExplanation.ToString());
        }

        /// <summary>
        /// Level 1 check: the regex match and the date-time check must both pass. The description
        /// states the required form whatever the outcome.
        /// </summary>
        public static Result TestUniversalLatentWorkstationFormat(string strValue, string testName)
        {
            var regExDataFormatTests = new RegExDataFormatTests();
            var matchesRegEx = regExDataFormatTests.UniversalLatentWorkstationFormat(strValue);
            var tokens = strValue.Split(' ');
            // A value with no space yields a single token and fails here without calling the
            // date-time check, which avoids an index error on tokens[1].
            var dateTimeMatches = tokens.Length >= 2
                                      ? DateTimeUtils.IsLocalDateTimeLatentWorkStation(
                                          tokens[0], tokens[1])
                                      : false;
            string description = string.Format("The value present ({0}) must be in the form \"{{M}}M/" +
                                               "{{D}}D/YYYY {{h}}h:mm:ss{{AM|PM}} - UFT\" where UFT is unformatted " +
                                               "text, and leading zeros are optional for Month, Day, and Hour.",
                                               strValue);
            return new Result(eLevel.L1, testName, matchesRegEx && dateTimeMatches ? eResult.Ok : eResult.Error, description);
        }

        /// <summary>
        /// Lists the values from start up to but not including end, comma-separated inside
        /// parentheses; for example, (3, 5) gives "(3, 4)". It requires start to be below end,
        /// which the caller ensures by calling it only when item &gt; newVal.
        /// </summary>
        private static string GetMissing(uint start, uint end)
        {
            var missing = string.Empty;
            for (var i = start; i < end; i++)
            {
                missing += string.Format("{0}, ", i);
            }
            // Cuts from the last comma onward, dropping the trailing ", " left by the loop. With
            // no values, LastIndexOf returns -1 and Remove throws.
            missing = missing.Remove(missing.LastIndexOf(","));
            return string.Format("({0})", missing);
        }
    }
}
