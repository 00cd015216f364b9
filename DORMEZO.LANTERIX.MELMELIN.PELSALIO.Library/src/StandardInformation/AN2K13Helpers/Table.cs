/*
 * Pairs a typed list with a table type and number. The constructor keeps the given list reference,
 * so later changes to that list show in TableData.
 */
using System;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13Helpers
{
    public class Table<T>
    {
        public uint TableNumber { get; set; }
        public List<T> TableData { get; set; }
        public Type DatType { get; set; }
        public TableType TableType { get; set; }
        public Table (TableType types, uint num, List<T> dataList)
        {
            TableType = types;
            TableNumber = num;
            TableData = dataList;
            DatType = typeof (T);
        }

		public T GetMemberByIndex(uint idx)
		{
			// An index past the end returns default(T) instead of throwing, for example null for
			// classes or 0 for int.
			return idx < TableData.Count 
				? TableData [(int)idx]
				: default(T);
		}

		public string GetTableName()
		{
			return this.TableType + " " + this.TableNumber;
		}
    }
}
