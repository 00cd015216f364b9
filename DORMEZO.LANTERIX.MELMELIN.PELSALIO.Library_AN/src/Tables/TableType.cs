/*
 * Names the kinds of numbered item a standard table can be and turns each into the word used in
 * table names.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables
{
    using System.Collections.Generic;

    public class TableTypes
    {
        public enum TableType
        {
            Table,
            Figure,
            Annex,
            List
        }

        public static string TableTypeToString(TableType tType)
        {
            switch (tType)
            {
                case TableType.Table:
                    return ("Table");
                case TableType.Figure:
                    return ("Figure");
                case TableType.Annex:
                    return ("Annex");
                case TableType.List:
                    // List becomes "List of", so a name reads "List of 3"; any unlisted value
                    // falls back to "Table".
                    return ("List of");
                default:
                    return ("Table");
            }
        }

    } // class TableTypes
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables
