using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Standards;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables
{
    ///<summary>Generic table class.</summary>
    ///<typeparam name="T">The type of the data.</typeparam>
    public class Table<T>
    {
        #region Fields
        private string _tableNumber;
        private List<T> _tableData;
        private Type _datType;
        private TableTypes.TableType _tableType;
        private IStandardInfo _standardReference;
        #endregion

        #region Constructors

        /// <summary>
        /// Table constructor.
        /// </summary>
        /// <param name="types">The type of the table.</param>
        /// <param name="num">The table number (in reference to the standard being used).</param>
        /// <param name="dataList">The values contained in the table.</param>
        /// <param name="standardReference"></param>
        public Table(TableTypes.TableType types, uint num, List<T> dataList, IStandardInfo standardReference = null)
        {
            TableType = types;
            TableNumber = num.ToString(CultureInfo.InvariantCulture);
            TableData = dataList;
            DatType = typeof(T);

            // The 2011 and 2013 standard objects are stored as null, so GetTableName shows no
            // standard title for tables built with either of them. All three constructors do the
            // same.
            StandardReference = standardReference is AnsiPelsalioStandardInfo2011 ||
                                standardReference is AnsiPelsalioStandardInfo2013
                                    ? null
                                    : standardReference;
        }

        /// <summary>
        /// Table constructor.
        /// </summary>
        /// <param name="types">The type of the table.</param>
        /// <param name="num">The table number (in reference to the standard being used).</param>
        /// <param name="dataList">The values contained in the table.</param>
        /// <param name="standardReference"></param>
        public Table(TableTypes.TableType types, string num, List<T> dataList, IStandardInfo standardReference = null)
        {
            TableType = types;
            TableNumber = num;
            TableData = dataList;
            DatType = typeof(T);
            StandardReference = standardReference is AnsiPelsalioStandardInfo2011 ||
                                standardReference is AnsiPelsalioStandardInfo2013
                                    ? null
                                    : standardReference;
        }

        /// <summary>
        /// Table constructor for a table that consists of several lists within it.
        /// </summary>
        /// <param name="types">The type of table.</param>
        /// <param name="num">The table number (in reference to the standard being used).</param>
        /// <param name="dataLists">The values contained in the table.</param>
        /// <param name="standardReference"></param>
        public Table(TableTypes.TableType types, string num, IEnumerable<List<T>> dataLists, IStandardInfo standardReference = null)
        {
            TableType = types;
            TableNumber = num;
            // The lists are joined in the order given and duplicates are kept. A null dataLists
            // throws in the foreach.
            TableData = new List<T>();
            foreach (List<T> data in dataLists)
            {
                TableData.AddRange(data);
            }
            DatType = typeof(T);
            StandardReference = standardReference is AnsiPelsalioStandardInfo2011 ||
                                standardReference is AnsiPelsalioStandardInfo2013
                                    ? null
                                    : standardReference;
        }
        #endregion

        #region Properties

        /// <summary>
        ///Number of the table, based on context of the standard being used.
        /// </summary>
        public string TableNumber
        {
            get { return _tableNumber; }
            set { _tableNumber = value; }
        }

        ///<summary>
        /// Values within the table.
        ///</summary>
        public List<T> TableData
        {
            get { return _tableData; }
            set { _tableData = value; }
        }

        ///<summary>
        /// Data type of the values within TableData.
        ///</summary>
        public Type DatType
        {
            get { return _datType; }
            set { _datType = value; }
        }

        ///<summary>
        /// The enumerated type of the table.
        ///</summary>
        public TableTypes.TableType TableType
        {
            get { return _tableType; }
            set { _tableType = value; }
        }

        ///<summary>
        /// Standard that the table is a part of.
        ///</summary>
        public IStandardInfo StandardReference
        {
            get { return _standardReference; }
            set { _standardReference = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Grabs the member from TableData at index idx.
        /// </summary>
        /// <param name="idx">The index number, 0 is the first member.</param>
        /// <returns></returns>
        public T GetMemberByIndex(uint idx)
        {
            // An index past the end returns default(T) instead of throwing: null for reference
            // types, 0 for uint. The int cast cannot overflow because idx is already below Count.
            return idx < TableData.Count ? TableData[(int)idx] : default(T);
        }

        /// <summary>
        /// ToString method.
        /// </summary>
        /// <returns></returns>
        public string GetTableName()
        {
            // A non-null standard adds its title and a space before the type word. For example,
            // with no standard, TableType.List and number "7", this gives "List of 7".
            return string.Format("{0}{1} {2}", StandardReference == null ? string.Empty : string.Format("{0} ", StandardReference.StandardTitle), TableTypes.TableTypeToString(TableType), TableNumber);
        }

        /// <summary>
        /// Builds a string containing the table name and values contained within.
        /// </summary>
        /// <param name="dontShowDataIfLongerThan">Does not show values if there are more than this number. Will show all values if null.</param>
        /// <returns></returns>
        public string GetTableNameAndData(uint? dontShowDataIfLongerThan = 30)
        {
            // Tables of uint first try the condensed list from GetCondensedList. If it returns
            // false, the full TableData list is shown by the code below. When the condensed form
            // is used, the length limit counts condensed entries, not TableData.Count.
            if (DatType == typeof(uint))
            {
                List<string> newList;
                bool isDescription = new ValueTypeStrings().GetCondensedList(ToStringList(), out newList, eValueType.NonNegativeInteger);
                if (isDescription)
                {
                    // A null limit always shows the data. Any value above the limit returns only
                    // the table name.
                    if (dontShowDataIfLongerThan == null || newList.Count <= dontShowDataIfLongerThan)
                    {
                        return string.Format("{0}: [{1}]",
                        GetTableName(),
                        CsvFormat.GetCsvFromList(newList, true));
                    }
                    else
                    {
                        return GetTableName();
                    }
                }
            }
            
            // The same limit rule is applied to the raw entries. For example, the default of 30
            // hides a 31-entry table's values.
            if (dontShowDataIfLongerThan == null || TableData.Count <= dontShowDataIfLongerThan)
            {
                return string.Format("{0}: [{1}]",
                    GetTableName(),
                    CsvFormat.GetCsvFromList(TableData, true));
            }
            return GetTableName();
        }

        /// <summary>
        /// Checks if a value is actually in a table. If not, a Rejected result is returned and message, if specified, will be assigned to it. Otherwise, an Accepted result is returned.
        /// </summary>
        /// <param name="value">Value to check.</param>
        /// <param name="testName">Name of test that will displayed on the result.</param>
        /// <param name="message">Message to be displayed if the value is not in the table.</param>
        /// <param name="caseSensitive"></param>
        /// <returns></returns>
        public Result ValueInTable(T value, string testName, string message = "", bool caseSensitive = true)
        {
            // Uses T's default equality, so string tables are case-sensitive here.
            bool valueInTable = TableData.Contains(value);

            // Case-insensitive matching applies only when T is string. Both sides are lowered with
            // the current culture. A null value is Rejected.
            if ((typeof(T) == typeof(string)) && (!caseSensitive))
            {
                var stringValue = value as string;

                // Every table entry must be non-null, because ToStringList calls ToString on each
                // one.
                List<string> stringList = ToStringList(-1);

                valueInTable = stringValue != null && stringList.Contains(stringValue.ToLower());
            }

            // The result is always at Field level, and the message is passed through whichever way
            // the check goes.
            return new Result(eLevel.Field, testName, valueInTable ? eResult.Accepted : eResult.Rejected, message);
        }

        /// <summary>
        /// Changes the list of type T into a list of type string using the object.ToString() method on all objects in the list. 
        /// </summary>
        /// <param name="stringCase">Use any number larger than zero to have the string converted to UpperCase. Use any number less than zero to have the string converted to LowerCase. Use zero (default) for no change.</param>
        /// <returns>A List of all objects converted to strings.</returns>
        public List<string> ToStringList(int stringCase = 0)
        {
            // Only the sign of stringCase matters: 5 and 1 both give upper case. Case conversion
            // uses the current culture.
            List<string> stringList = new List<string>();

            if (stringCase == 0)
                stringList = TableData.ConvertAll(dat => dat.ToString());
            else if (stringCase < 0)
                stringList = TableData.ConvertAll(dat => dat.ToString().ToLower());
            else if (stringCase > 0)
                stringList = TableData.ConvertAll(dat => dat.ToString().ToUpper());

            return stringList;
        }
        #endregion
    }
}
