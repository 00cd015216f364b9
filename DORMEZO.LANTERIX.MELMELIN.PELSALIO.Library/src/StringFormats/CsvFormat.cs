using System;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats
{
    /// <summary>
    /// Joins list items into one string; null or empty lists give an empty string, and each item is
    /// turned into text by string concatenation.
    /// </summary>
    public static class CsvFormat
    {
        /* This is a helper method, to produce comma separated value (CSV) lists from string lists, ex:
                 * In: {"one", "two", "three"}
                 * Out: "one, two, three" */
        public static string GetCsvFromList<T>(this List<T> strList, bool spacePad = true)
        {
            if (strList == null || strList.Count == 0)
            {
                return string.Empty;
            }

            var strCsv = string.Empty;
            var sep = "," + (spacePad ? " " : string.Empty);
            // Every item, the last included, gets the separator appended, e.g. {"a","b"} with
            // padding builds "a, b, " before trimming.
            strCsv = strList.Aggregate(strCsv, (current, sValid) => current + (sValid + sep));

            // Cuts from the last comma onward, so an item that itself contains a comma leaves the
            // trailing separator intact only if it is the final one; "a, b, " becomes "a, b".
            return strCsv.Remove(strCsv.LastIndexOf(',')); // remove the extra comma/dash/whatever separator that was tacked on at the end
        }

        public static string GetCsvFromList<T>(this List<T> strList, char separator, bool spacePad = true)
        {
            if (strList == null || strList.Count == 0)
            {
                return string.Empty;
            }

            var strCsv = string.Empty;
            var sep = separator + (spacePad ? " " : string.Empty);
            strCsv = strList.Aggregate(strCsv, (current, sValid) => current + (sValid + sep));

            // Trims at the last occurrence of the separator character, dropping it and its
            // trailing space.
            return strCsv.Remove(strCsv.LastIndexOf(separator)); // remove the extra comma/dash/whatever separator that was tacked on at the end
        }

        public static string GetCsvFromList<T>(this List<T> strList, string separator, bool spacePad = true)
        {
            if (strList == null || strList.Count == 0)
            {
                return string.Empty;
            }

            var strCsv = string.Empty;
            var sep = separator + (spacePad ? " " : string.Empty);
            strCsv = strList.Aggregate(strCsv, (current, sValid) => current + (sValid + sep));

            // Ordinal search finds the final appended separator exactly, without culture rules; an
            // empty separator string would make this cut at the end.
            return strCsv.Remove(strCsv.LastIndexOf(separator, StringComparison.Ordinal)); // remove the extra comma/dash/whatever separator that was tacked on at the end
        }

        /// <summary>
        /// The returnSingleValue flag is not consulted; null or empty input gives an empty list,
        /// otherwise every split part, including empty ones, is returned.
        /// </summary>
        public static List<string> GetListFromString(string strList, char separator, bool returnSingleValue = true)
        {
            var strListOut = new List<string>();
            if (string.IsNullOrEmpty(strList))
            {
                return strListOut;
            }

            return strList.Split(separator).ToList();
        }
    }
}
