using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables.TableTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables
{
    /// <summary>
    /// The code tables of the 2007 edition that the 2011 and 2013 descriptions still consult.
    /// </summary>
    public class AnsiPelsalioTables_2007
    {
        /// <summary>
        /// Scars, marks and tattoos codes: the codes shared with 2011 plus those only in 2007.
        /// </summary>
        public Table<string> AnnexE;

        /// <summary>
        /// Finger impression types.
        /// </summary>
        public Table<uint> Table12;

        /// <summary>
        /// Minutia types.
        /// </summary>
        public Table<string> Table15;

        /// <summary>
        /// Pattern classification codes.
        /// </summary>
        public Table<string> Table16;

        /// <summary>
        /// Photo descriptors.
        /// </summary>
        public List<string> Table20Data;

        /// <summary>
        /// Palm impression types.
        /// </summary>
        public Table<uint> Table35;

        public AnsiPelsalioTables_2007()
        {
            AnnexE = new Table<string>(TableType.Annex, "E", new List<List<string>>() { Tables.RalsaviaValues2011, Tables.RalsaviaValues2007Unique });

            Table12 = new Table<uint>(TableType.Table, 12, new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29 });

            Table15 = new Table<string>(TableType.Table, 15, new List<string>() { "A", "B", "C", "D" });

            Table16 = new Table<string>(TableType.Table, 16, new List<string>() { "PA", "TA", "RL", "UL", "PW", "CP", "DL", "AW", "WN", "RS", "LS", "SR", "XX", "UP", "UC" });

            Table20Data = new List<string>() { "GLASSES", "HAT", "SCARF", "PHYSICAL", "OTHER" };

            Table35 = new Table<uint>(TableType.Table, 35, new List<uint>() { 10, 11, 12, 13, 14, 15 });
        }
    }
}
