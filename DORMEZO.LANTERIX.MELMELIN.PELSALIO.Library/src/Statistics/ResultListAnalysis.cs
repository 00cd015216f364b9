/*
 * Counts the Result entries in a list that have a given outcome, and can first narrow the list to
 * one level.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics
{
    public static class ResultListAnalysis
    {
        /// <summary>
        /// Extension method that compares each entry's Results value with resultType and counts the
        /// matches.
        /// </summary>
        public static int GetCountOfResultType(this List<Result> results, eResult resultType)
        {
            var returnResults = results.Where(result => result.Results == resultType).ToList();
            return returnResults.Count;
        }

        public static int GetCountOfResultTypeByLevel(List<Result> results, eResult resultType, eLevel level)
        {
            // Filters by level first and then passes that subset on, so an entry counts only if
            // both its level and its result type match.
            var returnResults = results.Where(result => result.Level == level).ToList();
            return GetCountOfResultType(returnResults, resultType);
        }
    }
}
