/*
 * Generic wrapper pairing a list of T with a TableType and a number, so Figure with 7 names itself
 * "Figure 7". Indexing past the end returns default(T), null for references or zero for numbers,
 * rather than throwing.
 */
using System.Collections.Generic;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers
{
   
    public class Table<T>
    {
        public Table(TableType types, uint num, List<T> dataList)
        {
            TableType = types;
            TableNumber = num;
            TableData = dataList;
            DatType = typeof(T);
        }

        public uint TableNumber { get; set; }
        public List<T> TableData { get; set; }
        public Type DatType { get; set; }
        public TableType TableType { get; set; }

        public T GetMemberByIndex(uint idx)
        {
            return idx < TableData.Count ? TableData[(int) idx] : default(T);
        }

        public string GetTableName()
        {
            return TableType + " " + TableNumber;
        }

       
    }
}
