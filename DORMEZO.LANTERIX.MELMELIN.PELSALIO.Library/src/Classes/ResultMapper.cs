using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes
{
    public static class ResultMapper
    {
        public static eOverallResult AggregateResults(params eOverallResult[] results)
        {
            return AggregateResults(results.AsEnumerable());
        }

        /// <summary>
        /// Aggregates a collection of denotational validation results using precedence rules.
        /// </summary>
        /// <param name="results">Collection of results from individual validation operations.</param>
        /// <returns>The highest-precedence result from the collection.</returns>
        public static eOverallResult AggregateResults(IEnumerable<eOverallResult> results)
        {
            // None entries are removed first, so they never reduce a Pass; only an input
            // that is empty or entirely None gives None.
            var resultList = results.Where(r => r != eOverallResult.None).ToList();
            
            if (resultList.Count == 0)
                return eOverallResult.None;
            
            // Fail wins over Warning, and Warning wins over Pass, so a single Fail anywhere decides
            // the verdict.
            if (resultList.Any(r => r == eOverallResult.Fail))
                return eOverallResult.Fail;
            
            if (resultList.Any(r => r == eOverallResult.Warning))
                return eOverallResult.Warning;
            
            return eOverallResult.Pass;
        }

        /// <summary>
        /// Computes the highest-precedence denotational result from a collection of detailed validation results.
        /// Precedence order (highest to lowest): Fail > Warning > Pass > None
        /// </summary>
        /// <param name="results">List of validation results to evaluate.</param>
        /// <returns>Highest-precedence denotational result from the collection.</returns>
		public static eOverallResult MapToOverallResult(List<Result> results)
		{
			// Error and Critical both map to Fail and Warning maps to Warning; Ok or Message map to
			// Pass, and an empty list gives None.
			if (results == null || results.Count == 0)
				return eOverallResult.None;

			// Check for critical errors first
			if (results.Any(r => r.Results == eResult.Error || r.Results == eResult.Critical))
				return eOverallResult.Fail;

			// Check for warnings
			if (results.Any(r => r.Results == eResult.Warning))
				return eOverallResult.Warning;

			// If there are any passes or messages, consider it a pass
			if (results.Any(r => r.Results == eResult.Ok || r.Results == eResult.Message))
				return eOverallResult.Pass;

			return eOverallResult.None;
		}
    }
}
