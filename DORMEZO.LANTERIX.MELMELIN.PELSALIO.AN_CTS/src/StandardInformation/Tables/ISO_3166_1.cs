/*
 * Provides ISO 3166-1 country code lists as tables: two-letter codes taken from the XML library's
 * type, and three-letter and numeric codes held as literal lists. Each list is wrapped in a
 * Table<string> of list type, with a display name and one shared standard-information object.
 * Static fields are initialized in textual order. Each data list and StandardInformation must
 * therefore stay declared above the Table that uses it, or that Table would be built from null.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables.TableTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.ISO3166Alpha2Type;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables
{
    /// <summary>
    /// Holds only static members, so the lists and tables are created once, before the class is
    /// first used, and are shared by every caller.
    /// </summary>
    public static class ISO_3166_1
    {
        /// <summary>
        /// One instance describes the standard for all three tables below. It is declared first so
        /// it is already set when their initializers run.
        /// </summary>
        private static readonly IStandardInfo StandardInformation = new ISO_3166_1_Info();

        /// <summary>
        /// Two-letter codes in no particular order, so lookups must test membership rather than
        /// rely on position or binary search. It is the list of the XML library's ISO3166Alpha2Type,
        /// shared rather than copied, so a change made by any caller is seen by every later check.
        /// </summary>
        public static List<string> Alpha2Data = ISO3166Alpha2Type.Alpha2Codes;

        /// <summary>
        /// Three-letter codes in no particular order, so lookups must test membership rather than
        /// rely on position or binary search. The list is public and mutable, so any caller can
        /// change what later checks see.
        /// </summary>
        public static List<string> Alpha3Data = new List<string>
            {
                "AUS", "UGA", "COK", "BFA", "NCL", "CYM", "LIE", "KWT", "NFK", "GUM", "URY", "IDN", "AFG", "NZL", "GNQ",
                "MAR", "IRL", "CAF", "PHL", "FIN", "DMA", "ALB", "LCA", "MNE", "ESP", "GUY", "ZWE", "PRK", "IOT", "SGS",
                "MDV", "ABW", "BLR", "DNK", "UKR", "BVT", "GEO", "NAM", "CXR", "SDN", "EST", "SGP", "ATG", "NER", "SOM",
                "COG", "NRU", "TUV", "GNB", "MDG", "KOR", "PER", "SWE", "ETH", "SRB", "BTN", "WLF", "ATA", "SHN", "IRN",
                "CCK", "PCN", "ANT", "CMR", "MYS", "ESH", "SAU", "BEN", "NGA", "UMI", "ATF", "GBR", "COD", "JPN", "BGR",
                "MYT", "TUR", "ALA", "PAN", "MEX", "SVN", "LAO", "BRN", "WSM", "MAC", "CZE", "LBY", "ERI", "YEM", "BGD",
                "JOR", "VUT", "TUN", "GRC", "SVK", "FJI", "LBN", "SWZ", "HTI", "BRB", "GGY", "FLK", "CAN", "GRD", "MHL",
                "SJM", "IRQ", "LVA", "AND", "NIC", "GUF", "GAB", "CYP", "RWA", "MNG", "HUN", "VNM", "ITA", "BHS", "DJI",
                "PNG", "BRA", "ROU", "MUS", "GLP", "FSM", "CHL", "NIU", "FRO", "GTM", "MTQ", "ARG", "MMR", "JAM", "VAT",
                "STP", "CRI", "OMN", "VIR", "TON", "NPL", "KIR", "CUB", "CHE", "ASM", "ISL", "TKL", "BDI", "ZAF", "SLV",
                "MWI", "CIV", "ARE", "SUR", "MNP", "TTO", "MSR", "TKM", "SYC", "DEU", "VCT", "PSE", "ECU", "BEL", "PAK",
                "TJK", "BHR", "SMR", "NOR", "GMB", "FRA", "GRL", "BOL", "LBR", "QAT", "PLW", "PYF", "RUS", "MLT", "SYR",
                "CPV", "AZE", "AGO", "SLE", "LSO", "DZA", "KNA", "BLZ", "VEN", "BWA", "UZB", "PRY", "HND", "NLD", "TWN",
                "MOZ", "IND", "THA", "MDA", "LTU", "GIN", "HMD", "KAZ", "BMU", "MKD", "ZMB", "POL", "JEY", "TCA", "TGO",
                "LUX", "DOM", "VGB", "USA", "BIH", "COL", "MLI", "IMN", "HKG", "TZA", "COM", "KEN", "REU", "TCD", "EGY",
                "KHM", "CHN", "SEN", "AUT", "SLB", "ISR", "ARM", "PRI", "LKA", "SPM", "MRT", "MCO", "TLS", "GHA", "KGZ",
                "AIA", "GIB", "PRT", "HRV"
            };

        /// <summary>
        /// Named table for the two-letter list. It must stay below Alpha2Data and
        /// StandardInformation, because static initialization order decides whether they are set
        /// when this line runs.
        /// </summary>
        public static Table<string> ListOfAlpha2 = new Table<string>(
            TableType.List, "Alpha-2 Codes", Alpha2Data, StandardInformation);

        /// <summary>
        /// Built from Alpha3Data, which is declared above it for the same initialization-order
        /// reason.
        /// </summary>
        public static Table<string> ListOfAlpha3 = new Table<string>(
            TableType.List, "Alpha-3 Codes", Alpha3Data, StandardInformation);

        /// <summary>
        /// Three-digit codes are kept as strings so that leading zeros, as in "060" or "004", are
        /// preserved; stored as integers they would lose that text form. Like the other lists, they
        /// are unordered.
        /// </summary>
        public static List<string> NumericCodeData =
            new List<string>
            {
                "578", "060", "533", "417", "234", "356", "474", "328", "616", "682", "178", "466", "276", "442",
                "372", "020", "558", "308", "352", "203", "414", "591", "239", "470", "484", "762", "634", "288", "831",
                "800", "580", "218", "360", "428", "292", "124", "480", "554", "530", "804", "332", "796", "100", "364",
                "275", "426", "136", "184", "056", "674", "478", "408", "222", "686", "016", "175", "068", "238", "740",
                "612", "446", "368", "242", "132", "586", "638", "764", "248", "246", "388", "504", "756", "840", "336",
                "583", "524", "048", "104", "226", "140", "334", "231", "024", "703", "454", "548", "584", "064", "348",
                "581", "410", "678", "180", "585", "450", "630", "500", "659", "834", "044", "528", "626", "760", "462",
                "096", "162", "798", "108", "144", "028", "258", "850", "008", "702", "498", "344", "296", "643", "540",
                "862", "212", "262", "438", "860", "116", "784", "508", "660", "418", "512", "748", "320", "620", "031",
                "233", "392", "384", "688", "040", "826", "716", "004", "191", "600", "768", "340", "499", "300", "662",
                "876", "050", "422", "266", "752", "166", "072", "398", "090", "156", "458", "724", "705", "854", "324",
                "036", "642", "214", "188", "772", "070", "704", "260", "092", "158", "624", "112", "788", "232", "192",
                "666", "887", "051", "404", "170", "520", "074", "562", "270", "807", "086", "152", "574", "032", "732",
                "706", "795", "316", "208", "670", "858", "833", "646", "776", "012", "690", "304", "604", "736", "254",
                "440", "268", "792", "570", "780", "492", "694", "312", "380", "516", "430", "894", "120", "196", "608",
                "052", "250", "744", "174", "400", "496", "076", "882", "204", "818", "084", "148", "832", "654", "376",
                "710", "010", "434", "598", "566"
            };

        /// <summary>
        /// Declared after NumericCodeData for the same initialization-order reason as the other
        /// tables. All three tables share StandardInformation.
        /// </summary>
        public static Table<string> ListOfNumericCodes = new Table<string>(
            TableType.List, "Numeric Codes", NumericCodeData, StandardInformation);
    }
}
