/*
 * Holds a numbered list of T values with a table type and the runtime type of T. The constructor
 * sets every property once through private setters, and `GetMemberByIndex` reads items from the
 * list by position.
 */
using System;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common
{
    public class Table<T>
    {
        #region FIELDS
        private UInt32 tableNO;
        private List<T> data;
        private Type dataType;
        private TableType TabType;
        #endregion FIELDS

        #region CONSTRUCTORS
        public Table(TableType types, UInt32 num, List<T> dataList)
        {
            this.tableType = types;
            this.tableNumber = num;
            this.tableData = dataList;
            // The recorded type comes from the generic argument, not from the list's contents, so
            // it is set even when the list is empty.
            this.datType = typeof(T);

        }
        #endregion CONSTRUCTORS

        #region PROPERTIES

        public UInt32 tableNumber
        {
            get { return tableNO; }
            private set { tableNO = value; }
        }
        public List<T> tableData
        {
            get { return data; }
            private set { data = value; }
        }
        public Type datType
        {
            get { return dataType; }
            private set { dataType = value; }
        }
        public TableType tableType
        {
            get { return TabType; }
            private set { TabType = value; }
        }
        #endregion PROPERTIES

        #region METHODS
        public T GetMemberByIndex(UInt32 idx)
        {
            // With three items, an index of 3 or more returns `default(T)` instead of throwing.
            if (tableData.Count <= idx || idx < 0)
            {
                return default(T);
            }
            else
            {
                // The cast is within range because `idx` is already known to be below `Count`.
                return tableData[(int)idx];
            }
        }
        #endregion METHODS
        
    }
}
