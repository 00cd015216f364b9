/*
 * Settings read by AN_MRT_Conformance_Reporter: where results go, which transactions and
 * configurations to test, and which outputs to write. An empty configuration list means all
 * configurations. An empty path list means the transactions directory is scanned.
 */
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting
{
    public class ConformanceReportOptions
    {
        public string ConformanceResultsDir;
        public string ConformanceTransactionsDir;
        public List<string> ConfigurationsToTestAgainst = new List<string>();
        public List<string> ConformanceTransactionPaths = new List<string>();
        public bool ForceConformanceTests;
        public bool OpenConformanceDir;
        public bool OutputReportSummary;
        public bool OutputReportText;
        public bool OutputReportXml;
    }
}
