using System.Collections.Generic;
using System.IO;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables.TableTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables
{
    /// <summary>
    /// Reference list of ISO 639-3 language codes (alpha-3), exposed as a raw list and as a
    /// one-dimensional table tied to the standard information.
    /// </summary>
    public static class ISO_639_3
    {
        /// <summary>
        /// Declared before the table, because static field initializers run in text order.
        /// </summary>
        private static readonly IStandardInfo StandardInformation = new ISO_639_3_Info();

        /// <summary>
        /// The lower-case three-letter codes, one a line in the embedded ISO_639_3.txt (the code
        /// table of the iso-639-3 npm package 3.0.1, MIT).
        /// </summary>
        public static List<string> Alpha3Data = ReadCodes("ISO_639_3.txt");

        public static Table<string> ListOfAlpha3 = new Table<string>(
            TableType.List, "Alpha-3 Codes", Alpha3Data, StandardInformation);

        private static List<string> ReadCodes(string resourceName)
        {
            var codes = new List<string>();
            using (var reader = new StreamReader(typeof(ISO_639_3).Assembly.GetManifestResourceStream(resourceName)))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    codes.Add(line);
                }
            }
            return codes;
        }
    }
}
