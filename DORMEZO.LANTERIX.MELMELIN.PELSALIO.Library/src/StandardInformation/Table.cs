namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A class that represents a table from the standard.
    /// </summary>
    /// <typeparam name="T">The type of elements in this table.</typeparam>
    public class Table<T>
    {
        /// <summary>
        /// The constructor for a table.
        /// </summary>
        /// <param name="types">The type of this table, entry or defining.</param>
        /// <param name="num">The number of this table.</param>
        /// <param name="dataList">The list of elements in this table.</param>
        public Table(TableType types, uint num, List<T> dataList)
        {
            // The list is stored by reference, so later changes to the caller's list show up in
            // this table.
            this.TableType = types;
            this.TableNumber = num;
            this.TableData = dataList;
            // DatType is captured once from the generic argument, so TableData items are always of
            // this type unless DatType is reassigned through its setter.
            this.DatType = typeof(T);
        }

        /// <summary>
        /// Gets or sets the table number for this table.
        /// </summary>
        public uint TableNumber { get; set; }

        /// <summary>
        /// Gets or sets the list of elements in this table.
        /// </summary>
        public List<T> TableData { get; set; }

        /// <summary>
        /// Gets or sets the type of element this table contains.
        /// </summary>
        public Type DatType { get; set; }

        /// <summary>
        /// Gets or sets the TableType (entry or definition) for this table.
        /// </summary>
        public TableType TableType { get; set; }

        /// <summary>
        /// Gets an item in this table stored at the parameter index.  If the index is not valid for
        /// this Table, null is returned.
        /// </summary>
        /// <param name="idx">The desired index.</param>
        /// <returns>The item in the Table at the parameter index if the index is within range.
        /// Otherwise, null.</returns>
        public T GetMemberByIndex(uint idx)
        {
            // Out-of-range indexes return default(T) rather than throwing, so for a value type T a
            // miss is indistinguishable from a stored zero or default element.
            return idx < this.TableData.Count ? this.TableData[(int)idx] : default(T);
        }
    }
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

    /// <summary>
    /// A class containing Common functions from the standard.
    /// </summary>
    public class AN_500_295_U2013Tests
    {
        /// <summary>
        /// Function to ensure that a list of integers is in sequence,
        /// starting from the given starting value.
        /// </summary>
        /// <param name="testName">The test that is being performed.</param>
        /// <param name="mnemonic">The mnemonic [e.g. FIR, PIR, SOR etc.]</param>
        /// <param name="theList">Items to be in sequence.</param>
        /// <param name="startValue">The starting value.</param>
        /// <returns>A list of Results describing the outcome of the test.</returns>
        public static List<Result> IntListIsInSequenceWithNoGapsIgnoreOrder(string testName, string mnemonic, List<uint> theList, uint startValue)
        {
            // The shared prefix opens every message, so all results for one call state the same
            // rule.
            string shallBePreface = mnemonic + " values shall be sequentially assigned positive Integers starting from " + startValue + " and incremented by 1, allowing duplicate values. ";
            List<Result> res = new List<Result>();

            // This stays true until any gap is found. The Ok summary below then replaces whatever
            // is in res.
            bool noMissingValues = true;
            // An empty list passes: absent values are not treated as a sequence error.
            if (theList.Count == 0)
            {
                return new List<Result>
                {
                   new Result
                        (
                            eLevel.L2,
                            testName,
                            eResult.Ok,
                            string.Format("{0}No {1} values found.", shallBePreface, mnemonic)
                        )
                };
            }

            // The CSV is built before sorting so messages show the values in the order they were
            // supplied.
            string csv = StringFormats.CsvFormat.GetCsvFromList(theList, true);

            // Sorting is done in place on the caller's list, so the caller sees it reordered after
            // this returns.
            theList.Sort();

            // After sorting, index 0 is the minimum. A wrong start ends the test with a single
            // error, and no gaps are reported.
            if (theList[0] != startValue)
            {
                return new List<Result>
                {
                    new Result
                    (
                        eLevel.L2,
                        testName,
                        eResult.Error,
                        string.Format("{0}The minimum {1} value is ({2}), but ({3}) is required.", shallBePreface, mnemonic, theList[0], startValue)
                    )
                };
            }

            // Tracks the largest value seen so far. Repeated values leave it unchanged, which is
            // how duplicates are allowed.
            uint memLastValue = startValue;
            foreach (var num in theList)
            {
                // Example with start 1 and values [1,2,4,4,7]: at 4 the expected value is 3, so 3
                // is reported missing. At 7 the expected value is 5, so 5 and 6 are reported
                // missing. That gives two errors.
                uint numPred = memLastValue + 1;
                if (num > numPred)
                {
                    noMissingValues = false;
                    string remData = GetMissing(numPred, num);

                    res.Add
                    (
                        new Result
                        (
                            eLevel.L2,
                            testName,
                            eResult.Error,
                            string.Format
                            (
                                "{0}There is a gap in the {1} sequence [{2}] starting at value ({3}) and ending at {1} value ({4}). The {1} values not present are: [{5}].",
                                shallBePreface,
                                mnemonic,
                                csv,
                                memLastValue,
                                num,
                                remData
                            )
                        )
                    );
                }

                // Only a larger value advances the marker. Equal values are duplicates and do not
                // count as a gap.
                if (num > memLastValue)
                {
                    memLastValue = num;
                }
            }

            // Results are reported only when there is no gap: then the list runs from the start
            // value to the maximum with every number present.
            if (noMissingValues)
            {
                res.Clear();
                res.Add
                (
                   new Result
                    (
                        eLevel.L2,
                        testName,
                        eResult.Ok,
                        string.Format
                        (
                            "{0}The {1} values present [{2}] form a sequential list starting at ({3}) and ending at ({4}) with no missing numbers in the sequence.",
                            shallBePreface,
                            mnemonic,
                            csv,
                            theList.Min(),
                            theList.Max()
                        )
                    )
                );
            }

            return res;
        }

        /// <summary>
        /// A function to get a list of the missing numbers of a sequence from start to end.
        /// </summary>
        /// <param name="start">The start of the sequence.</param>
        /// <param name="end">The end of the sequence.</param>
        /// <returns>A string formatted for display of the missing values of the sequence.</returns>
        private static string GetMissing(uint start, uint end)
        {
            string ss = string.Empty;
            for (uint i = start; i < end; i++)
            {
                ss += string.Format("{0}, ", i);
            }

            // This cuts off the trailing ", " after the last number.
            ss = ss.Remove(ss.LastIndexOf(",", StringComparison.CurrentCulture));

            return string.Format("({0})", ss);
        }
    }
}
