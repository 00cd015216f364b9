/*
 * Checks that a list of unsigned values forms a run from a given start with no holes, allowing
 * repeats and any order, and reports the outcome as Result entries at level L2. The public method
 * sorts the caller's list in place, walks it once while tracking the highest value seen, and asks
 * GetMissing for the text of each skipped range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.Common
{
    public class AN_500_295_Tests
    {
        public static List<Result> IntListIsInSequenceWithNoGapsIgnoreOrder(string testName, string mnemonic, List<uint> theList, uint startValue)
        {
            var shallBePreface = mnemonic + " values shall be sequentially assigned positive Integers starting from " + startValue + " and incremented by 1, allowing duplicate values. ";
            var retResult = new List<Result>();
            var noMissingValues = true;
            if (theList.Count == 0)
            {
                return new List<Result>
                {
                    new Result(eLevel.L2, testName, eResult.Ok, string.Format("{0}No {1} values found.", shallBePreface, mnemonic))
                };
            }
            // Captured before the sort so the messages show the values in the order given.
            var values = CsvFormat.GetCsvFromList(theList, true);

            theList.Sort();

            // After sorting, the first element is the minimum; if it is not startValue, one Error
            // is returned and no gap check runs.
            if (theList[0] != startValue)
            {
                return new List<Result>
                {
                    new Result(eLevel.L2, testName, eResult.Error,
                        string.Format("{0}The minimum {1} value is ({2}), but ({3}) is required.", shallBePreface, mnemonic, theList[0], startValue))
                };
            }

            var curNum = startValue;
            foreach (var i in theList)
            {
                // Trace for start 1 and [1,2,3,5,5]: at 5 the expected value is 4, so a gap Error
                // lists (4); the second 5 is not above 6, so repeats pass. Each separate gap adds
                // its own Error.
                var expectedNum = curNum + 1;
                if (i > expectedNum)
                {
                    noMissingValues = false;
                    var missingStr = GetMissing(expectedNum, i);
                    retResult.Add(new Result(eLevel.L2, testName, eResult.Error,
                               string.Format(
                                   "{0}There is a gap in the {1} sequence [{2}] starting at value ({3}) and ending at {1} value ({4}). The {1} values not present are: [{5}].",
                                   shallBePreface, mnemonic, values, curNum, i, missingStr)));
                }
                if (i > curNum)
                {
                    curNum = i;
                }
            }
            // With no gaps the list is still empty here, so a single Ok result is the whole
            // answer.
            if (noMissingValues)
            {
                retResult.Clear();
                retResult.Add(new Result(eLevel.L2, testName, eResult.Ok, string.Format(
                    "{0}The {1} values present [{2}] form a sequential list starting at ({3}) and ending at ({4}) with no missing numbers in the sequence.",
                    shallBePreface, mnemonic, values, theList.Min(), theList.Max())));
            }
            return retResult;
        }

        /// <summary>
        /// Lists start through end - 1 and trims from the last comma, so (4, 7) gives "(4, 5, 6)";
        /// the caller only passes end above start, so there is always a value and a comma.
        /// </summary>
        private static string GetMissing(uint start, uint end)
        {
            var msg = string.Empty;
            for (var i = start; i < end; i++)
            {
                msg += string.Format("{0}, ", i);
            }
            msg = msg.Remove(msg.LastIndexOf(",", StringComparison.CurrentCulture));
            return string.Format("({0})", msg);
        }
    }
}
