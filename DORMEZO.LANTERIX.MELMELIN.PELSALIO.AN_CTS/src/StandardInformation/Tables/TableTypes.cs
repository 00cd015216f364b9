namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables
{
    /// <summary>
    /// Holds the table kinds and the words used for them in table names.
    /// </summary>
    public class TableTypes
    {
        #region Enumerations

        /// <summary>
        /// The enumerated type of table.
        /// </summary>
        public enum TableType
        {
            Table = 0,
            Figure = 1,
            Annex = 2,
            List = 3
        };
        #endregion

        #region Methods
        /// <summary>
        /// Returns the table type from type to string.
        /// </summary>
        /// <param name="tType"></param>
        /// <returns>Returns a string representing the table type.</returns>
        public static string TableTypeToString(TableType tType)
        {
            // List renders as "List of" so names read like "List of 7". Any value not listed here
            // also renders as "Table".
            switch (tType)
            {
                case TableType.Table:
                    return "Table";
                case TableType.Figure:
                    return "Figure";
                case TableType.Annex:
                    return "Annex";
                case TableType.List:
                    return "List of";
                default:
                    return "Table";
            }
        }
        #endregion

    }
}
