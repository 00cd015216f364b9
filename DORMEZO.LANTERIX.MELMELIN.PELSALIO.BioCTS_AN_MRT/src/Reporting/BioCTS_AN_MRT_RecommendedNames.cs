/*
 * Builds the file and folder names used for conformance output. Summary files sit in a "Summary
 * Output" folder inside the results directory. The batch summary there is named
 * _BatchResultsSummary.txt, and a transaction's summary adds _ResultsSummary.txt to the name
 * FileIO.GetFileNameFromPath returns for it. All four methods are virtual and may be overridden.
 */
using System.Reflection;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting
{
    public class BioCTS_AN_MRT_RecommendedNames
    {
        public const string BatchResultsSummaryFileName = "_BatchResultsSummary.txt";
        public const string SingleFileSummaryFileNameAddOn = "_ResultsSummary.txt";

        public virtual string ConformanceBatchSummaryFilePath(string resultsDirectory)
        {
            return FileIO.CombinePaths(ConformanceSummaryDirectory(resultsDirectory), BatchResultsSummaryFileName);
        }

        public virtual string ConformanceResultsOutputDirectoryName(Assembly assembly)
        {
            // Without an assembly the bare "Conformance_Results" name is used; otherwise the
            // assembly's simple name is prefixed, so "Tool" gives "Tool_Conformance_Results".
            if (assembly == null)
            {
                return "Conformance_Results";
            }

            return string.Format("{0}_{1}", assembly.GetName().Name, "Conformance_Results");
        }

        public virtual string ConformanceSingleFileSummaryFilePath(string resultsDirectory, string transactionPath)
        {
            return FileIO.CombinePaths(ConformanceSummaryDirectory(resultsDirectory), string.Format("{0}{1}", FileIO.GetFileNameFromPath(transactionPath), SingleFileSummaryFileNameAddOn));
        }

        public virtual string ConformanceSummaryDirectory(string resultsDirectory)
        {
            return FileIO.CombinePaths(resultsDirectory, @"Summary Output");
        }
    }
}
