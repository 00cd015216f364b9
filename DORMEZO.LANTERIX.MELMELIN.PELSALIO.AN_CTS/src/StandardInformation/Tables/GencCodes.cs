using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables.TableTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables
{
    /// <summary>
    /// GENC Standard (Edition 2.0) country codes in the three forms. GENC takes the codes of the
    /// countries it shares with ISO 3166-1 from that standard, so the tables are built on the
    /// ISO 3166-1 lists; entities only GENC codes are not among them.
    /// </summary>
    public static class GencCodes
    {
        /// <summary>
        /// Declared before the tables, because static field initializers run in text order.
        /// </summary>
        private static readonly IStandardInfo StandardInformation = new GencStandardVersion2Info();

        public static Table<string> ListOfAlpha2 = new Table<string>(
            TableType.List, "GENC Alpha-2 Codes", ISO_3166_1.Alpha2Data, StandardInformation);

        public static Table<string> ListOfAlpha3 = new Table<string>(
            TableType.List, "GENC Alpha-3 Codes", ISO_3166_1.Alpha3Data, StandardInformation);

        public static Table<string> ListOfNumericCodes = new Table<string>(
            TableType.List, "GENC Numeric Codes", ISO_3166_1.NumericCodeData, StandardInformation);
    }
}
