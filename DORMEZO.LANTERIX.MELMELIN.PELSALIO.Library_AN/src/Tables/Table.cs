/*
 * Wraps a list of values from a standard's table, figure, annex or list with its number and an
 * optional standard reference, so validation code can test membership and report readable names.
 * GetTableName builds the label, GetTableNameAndData appends the values unless there are too many,
 * and ValueInTable turns a membership check into an L1 result.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables.TableTypes;

    public class Table<T>
    {
        public Table(TableType types, uint num, List<T> dataList, IStandardInfo standardReference = null)
        {
            this.TableType = types;
            this.TableNumber = num.ToString(CultureInfo.InvariantCulture);
            // The caller's list is stored by reference, so later changes to it show through
            // TableData.
            this.TableData = dataList;
            this.DatType = typeof(T);
            // References to the 2011 and 2013 edition infos are dropped, so the names of such
            // tables carry no standard title prefix.
            this.StandardReference = (standardReference is AnsiPelsalioStandardInfo2011 || standardReference is AnsiPelsalioStandardInfo2013) ? null : standardReference;
        }

        public Table(TableType types, string num, List<T> dataList, IStandardInfo standardReference = null)
        {
            this.TableType = types;
            this.TableNumber = num;
            this.TableData = dataList;
            this.DatType = typeof(T);
            this.StandardReference = (standardReference is AnsiPelsalioStandardInfo2011 || standardReference is AnsiPelsalioStandardInfo2013) ? null : standardReference;
        }

        public Table(TableType types, string num, IEnumerable<List<T>> dataLists, IStandardInfo standardReference = null)
        {
            this.TableType = types;
            this.TableNumber = num;
            this.TableData = new List<T>();
            // The lists are appended in the order given to form one flat TableData; a null outer
            // or inner list throws.
            foreach (var list in dataLists.ToList())
            {
                this.TableData.AddRange(list);
            }
            this.DatType = typeof(T);
            this.StandardReference = (standardReference is AnsiPelsalioStandardInfo2011 || standardReference is AnsiPelsalioStandardInfo2013) ? null : standardReference;
        }




        public Type DatType { get; set; }
        public IStandardInfo StandardReference { get; set; }
        public List<T> TableData { get; set; }
        public string TableNumber { get; set; }
        public TableType TableType { get; set; }

        public T GetMemberByIndex(uint idx)
        {
            // An out-of-range index returns default(T), which is null for reference types and 0
            // for uint, the same as a stored 0.
            return ((idx < this.TableData.Count) ? this.TableData[(int)idx] : default(T));
        }

        public string GetTableName()
        {
            // With no reference, TableType.List and number "3" give "List of 3"; with a reference,
            // its title and a space come first.
            return ($"{((this.StandardReference == null) ? string.Empty : $"{this.StandardReference.StandardTitle} ")}{TableTypeToString(this.TableType)} {this.TableNumber}");
        }

        public string GetTableNameAndData(uint? dontShowDataIfLongerThan = 100)
        {
            if (this.DatType == typeof (uint))
            {
                List<string> condensedList;
                // For uint tables, when GetCondensedList reports success, the condensed list's
                // count, not the raw count, is compared with the limit.
                var validConversion = new ValueTypeStrings().GetCondensedList(this.ToStringList(), out condensedList, eValueType.NonNegativeInteger);
                if (validConversion)
                {
                    return ((dontShowDataIfLongerThan != null) && (condensedList.Count > dontShowDataIfLongerThan) && dontShowDataIfLongerThan.HasValue)
                        ? this.GetTableName()
                        : $"{this.GetTableName()}: [{CsvFormat.GetCsvFromList(condensedList, true)}]";
                }
            }
            // This is reached for other element types or when condensing fails; with a limit of
            // 100, a table of 150 entries returns only its name, and a null limit always shows the
            // data.
            return ((dontShowDataIfLongerThan != null) && (this.TableData.Count > dontShowDataIfLongerThan) && dontShowDataIfLongerThan.HasValue)
                        ? this.GetTableName()
                        : $"{this.GetTableName()}: [{CsvFormat.GetCsvFromList(this.TableData, true)}]";

        }

        public List<string> ToStringList(int stringCase = 0)
        {
            var retList = new List<string>();
            // Zero keeps each ToString result; a negative value lowercases it and a positive one
            // uppercases it, both with the current culture.
            if (stringCase == 0)
            {
                retList = this.TableData.ConvertAll(dat => dat.ToString());
            }
            else if (stringCase < 0)
            {
                retList = this.TableData.ConvertAll(dat => dat.ToString().ToLower());
            }
            else if (stringCase > 0)
            {
                retList = this.TableData.ConvertAll(dat => dat.ToString().ToUpper());
            }
            return (retList);
        }

        public Result ValueInTable(T value, string testName, string message = "", bool caseSensitive = true)
        {
            bool valueInTable = this.TableData.Contains(value);
            // Case-insensitive matching applies only when T is string; for other types the flag is
            // ignored and Contains uses default equality.
            if (typeof(T) == typeof(string) && ! caseSensitive)
            {
                var lowerCaseValue = value as string;
                var lowerCaseList = this.ToStringList(-1);
                // Both sides are lowercased, so "abc" matches a stored "ABC"; a null value always
                // fails here.
                valueInTable = ((lowerCaseValue != null) && lowerCaseList.Contains(lowerCaseValue.ToLower()));
            }
            // The same message is used for both outcomes; only the result switches between Ok and
            // Error.
            return (valueInTable) ? (new Result(eLevel.L1, testName, eResult.Ok, message))
                : (new Result(eLevel.L1, testName, eResult.Error, message));
        }

    } // class Table<T>
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables
