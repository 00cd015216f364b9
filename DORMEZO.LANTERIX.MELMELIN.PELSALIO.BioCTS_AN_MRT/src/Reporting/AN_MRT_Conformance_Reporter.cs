/*
 * Drives a batch conformance run: it picks the configurations and transaction files, tests every
 * file against every chosen configuration, and writes text, XML and summary output under a new
 * timestamped results directory. Report must run first because it sets ConfigsToTestAgainst,
 * TxPathsToTest and ResultsDir, which the per-file and per-configuration methods read. Each test's
 * report is also fed to the shared AN_MRT_BatchStats, whose summary is written once at the end.
 * Progress is announced through StatusUpdatedEvent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Cts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.DisplayOutput;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting
{
    public class AN_MRT_Conformance_Reporter
    {
        protected List<MrtConfig> ConfigsToTestAgainst;
        protected ConformanceReportOptions ConformanceReportOptions;
        protected ConformanceTestingOptions ConformanceTestOptions;
        protected List<string> TxPathsToTest = new List<string>();
        protected BioCTS_AN_MRT_RecommendedNames BioctsAnMrtNames = new BioCTS_AN_MRT_RecommendedNames();
        protected AN_MRT_BatchStats MrtBatchStats;
        protected ANSI_PELSALIO_MRT_Reader MrtReader;
        protected string ResultsDir; // A unique directory within the output directory

        /// <summary>
        /// Null options fall back to default-constructed ones, so the option fields are never null
        /// after construction.
        /// </summary>
        public AN_MRT_Conformance_Reporter(ANSI_PELSALIO_MRT_Reader mrtReader,
            ConformanceReportOptions reportOptions = null, ConformanceTestingOptions testingOptions = null)
        {
            ConformanceReportOptions = reportOptions ?? new ConformanceReportOptions();
            ConformanceTestOptions = testingOptions ?? new ConformanceTestingOptions();
            MrtReader = mrtReader;
            MrtBatchStats = new AN_MRT_BatchStats();
        }

        public void Report()
        {
            OnStatusUpdatedEvent("Conformance Testing Setup - Selecting Configurations...");
            // A null or empty filter selects every configuration known to the reader. Otherwise
            // only configurations whose GetName appears in the list are kept, and names that match
            // none produce no error.
            if (ConformanceReportOptions.ConfigurationsToTestAgainst == null ||
                ConformanceReportOptions.ConfigurationsToTestAgainst.Count == 0)
            {
                ConfigsToTestAgainst = new List<MrtConfig>(MrtReader.MrtConfigs);
            }
            else
            {
                ConfigsToTestAgainst =
                    MrtReader.MrtConfigs.Where(
                        c => ConformanceReportOptions.ConfigurationsToTestAgainst.Contains(c.GetName())).ToList();
            }

            OnStatusUpdatedEvent("Conformance Testing Setup - Identifying Test Transactions...");
            TxPathsToTest = new List<string>();
            // An explicit path list takes precedence. Only when it is empty are the files directly
            // inside ConformanceTransactionsDir used, since Directory.GetFiles does not search
            // subfolders. If neither source gives paths, no file is tested, but the batch summary
            // is still written when requested.
            if (ConformanceReportOptions.ConformanceTransactionPaths != null &&
                ConformanceReportOptions.ConformanceTransactionPaths.Any())
            {
                TxPathsToTest.AddRange(ConformanceReportOptions.ConformanceTransactionPaths);
            }
            else
            {
                if (FileIO.IsDirectoryAndExists(ConformanceReportOptions.ConformanceTransactionsDir))
                {
                    TxPathsToTest = Directory.GetFiles(ConformanceReportOptions.ConformanceTransactionsDir).ToList();
                }
            }

            OnStatusUpdatedEvent("Conformance Testing Setup - Configuring Output Directories...");
            // The timestamped folder keeps each run's output apart from earlier runs under the
            // same results directory.
            ResultsDir = FileIO.CombinePaths(ConformanceReportOptions.ConformanceResultsDir, FileIO.TimeStampFilesUtc);
            Directory.CreateDirectory(ResultsDir);
            if (ConformanceReportOptions.OpenConformanceDir)
            {
                Process.Start(ResultsDir);
            }

            OnStatusUpdatedEvent("Conformance Testing In Progress");
            foreach (var transactionPath in TxPathsToTest)
            {
                ReportTransactionResults(transactionPath);
            }

            OnStatusUpdatedEvent("Conformance Testing Completed - Reporting Summary");
            if (ConformanceReportOptions.OutputReportSummary)
            {
                GenerateBatchSummaryFile(BioctsAnMrtNames.ConformanceBatchSummaryFilePath(ResultsDir));
            }
        }

        /// <summary>
        /// The text file path stays empty unless OutputReportText is set, so summary lines then end
        /// with an empty path. Text output goes under "Text Output" and the configuration name
        /// inside ResultsDir. XML output is handed to FileIO.XmlOutputNoTimeStamp with the folder
        /// name "XML Output".
        /// </summary>
        protected virtual void ReportConfigurationResults(MrtConfig c, string transactionPath, StringBuilder singleFileSummary)
        {
            OnStatusUpdatedEvent(string.Format("Conformance Testing In Progress - Testing against configuration: {0}...", c.GetName()));
            var resultsConfigDir = FileIO.CombinePaths(ResultsDir, "Text Output");
            resultsConfigDir = FileIO.CombinePaths(resultsConfigDir, c.GetName());
            var resultsConfigFilePath = "";

            if (ConformanceReportOptions.OutputReportText)
            {
                if (!Directory.Exists(resultsConfigDir))
                {
                    Directory.CreateDirectory(resultsConfigDir);
                }

                resultsConfigFilePath = FileIO.CombinePaths(resultsConfigDir, string.Format("{0}{1}", FileIO.GetFileNameFromPath(transactionPath), ".txt"));
                resultsConfigFilePath = FileIO.GetFilePathNoDuplicateIndexed(resultsConfigFilePath);
            }

            // XML files run through NiemCtsMrt.Process and all others through
            // TraditionalCtsMrt.Test. The flag passed to AddReport records which branch ran, for
            // the XML or traditional split in the batch summary.
            if (FileIO.FileIsXml(transactionPath))
            {
                var xmlCts = new NiemCtsMrt(c, transactionPath, ConformanceTestOptions);
                xmlCts.Process();
                if (ConformanceReportOptions.OutputReportSummary)
                {
                    MrtBatchStats.AddReport(c.GetName(), xmlCts, transactionPath, true);

                    singleFileSummary.AppendLine(string.Format("Result: {0} - {1}", xmlCts.OverallResult, resultsConfigFilePath));
                }
                if (ConformanceReportOptions.OutputReportText)
                {
                    FileOutput.WriteToFile(resultsConfigFilePath, xmlCts.PrintResultsReport());
                }
                if (ConformanceReportOptions.OutputReportXml)
                {
                    Output.SetupXml_XmlSeralizerIfPossibleAndNecessary(xmlCts);
                    FileIO.XmlOutputNoTimeStamp(Output.Xml_XmlSeralizer, transactionPath, ResultsDir, c.GetName(), xmlCts,
                        "XML Output");
                }
            }
            else
            {
                var transactionCts = new TraditionalCtsMrt(c, transactionPath, true, ConformanceTestOptions);
                transactionCts.Test();
                if (ConformanceReportOptions.OutputReportSummary)
                {
                    MrtBatchStats.AddReport(c.GetName(), transactionCts, transactionPath, false);

                    singleFileSummary.AppendLine(string.Format("Result: {0} - {1}", transactionCts.OverallResult, resultsConfigFilePath));
                }
                if (ConformanceReportOptions.OutputReportText)
                {
                    FileOutput.WriteToFile(resultsConfigFilePath, transactionCts.PrintResultsReport());
                }
                if (ConformanceReportOptions.OutputReportXml)
                {
                    // The serializer is rebuilt from the transaction under test, which must be a
                    // TraditionalTransactionMrt or the cast throws InvalidCastException.
                    Output.SetupTraditional_XmlSeralizerIfPossibleAndNecessary((TraditionalTransactionMrt)transactionCts.TransactionUnderTest);
                    FileIO.XmlOutputNoTimeStamp(Output.Traditional_XmlSeralizer, transactionPath, ResultsDir, c.GetName(), transactionCts.TransactionUnderTest,
                        "XML Output");
                }
            }
        }

        protected virtual void ReportTransactionResults(string transactionPath)
        {
            // Paths that do not exist are skipped with no status message and no output.
            if (!File.Exists(transactionPath))
            {
                return;
            }

            OnStatusUpdatedEvent(string.Format("Conformance Testing In Progress - Testing Conformance for file: {0}...", transactionPath));
            var singleFileSummary = new StringBuilder();
            FileIO.ApplicationNameAndVersion(singleFileSummary);
            singleFileSummary.AppendLine();
            foreach (var c in ConfigsToTestAgainst)
            {
                ReportConfigurationResults(c, transactionPath, singleFileSummary);
            }

            // The per-file summary holds one result line per configuration under the application
            // header.
            if (ConformanceReportOptions.OutputReportSummary && singleFileSummary.Length != 0)
            {
                var fileName = new BioCTS_AN_MRT_RecommendedNames().ConformanceSingleFileSummaryFilePath(ResultsDir, transactionPath);
                FileOutput.WriteToFile(fileName, singleFileSummary);
            }

            // Sends a bare newline as a status message so listeners see a break between files.
            OnStatusUpdatedEvent(Environment.NewLine); // To add a newline
        }

        protected void GenerateBatchSummaryFile(string fullFilePath)
        {
            FileOutput.WriteToFile(fullFilePath, MrtBatchStats.ReportSummary());
        }

        #region Events

        public delegate void StatusUpdatedEventHandler(string statusMessage);

        public event StatusUpdatedEventHandler StatusUpdatedEvent;

        /// <summary>
        /// Raising is skipped when nothing is subscribed, so a run without listeners works.
        /// </summary>
        protected void OnStatusUpdatedEvent(string statusmessage)
        {
            if (StatusUpdatedEvent != null)
            {
                StatusUpdatedEvent(statusmessage);
            }
        }

        #endregion
    }
}
