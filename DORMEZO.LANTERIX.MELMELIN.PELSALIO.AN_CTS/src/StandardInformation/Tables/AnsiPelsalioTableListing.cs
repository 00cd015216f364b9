/*
 * Holds one shared instance of each of three table-set types in public static fields, so callers
 * use them without building their own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables
{
    public static class AnsiPelsalioTableListing
    {
        /// <summary>
        /// Each field is created once at type initialization and, not being readonly, any caller
        /// can reassign it.
        /// </summary>
        public static AnsiPelsalioTables_2007 AnsiPelsalioTables2007 = new AnsiPelsalioTables_2007();

        public static AnsiPelsalioTables_2011 AnsiPelsalioTables2011 = new AnsiPelsalioTables_2011();

        public static AnsiPelsalioTables_2013 AnsiPelsalioTables2013 = new AnsiPelsalioTables_2013();
    }
}
