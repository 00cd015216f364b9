/*
 * Collects conformance reports per configuration name and renders them as plain-text batch
 * summaries. AddReport asks the test suite for its report and files it under the configuration.
 * ReportSummary later writes a header, the list of configurations and, for each one, the text
 * built by ReportConfigStatsSummary. Each report remembers whether the tested file was XML, so a
 * configuration's summary can be split by file kind.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting
{
    public class AN_MRT_BatchStats
    {
        /// <summary>
        /// Keyed by configuration name; each list keeps reports in the order AddReport received
        /// them, which is the order the files appear in the summary.
        /// </summary>
        public Dictionary<string, List<AN_MRT_Report>> ConfigReports = new Dictionary<string, List<AN_MRT_Report>>();
        
        /// <summary>
        /// Pairs a report with the kind of file it came from; Report is set only by the constructor
        /// or a subclass.
        /// </summary>
        public class AN_MRT_Report
        {
            public bool FileIsXml;

            public AN_MRT_Report(Report report, bool fileUnderTestIsXml)
            {
                Report = report;
                FileIsXml = fileUnderTestIsXml;
            }

            public Report Report { get; protected set; }
        }

        /// <summary>
        /// A null report from MakeReport is dropped, so that file counts towards no totals. The
        /// first report for a name creates the list and later ones append to it. A null
        /// ConfigReports makes the whole call a no-op.
        /// </summary>
        public void AddReport(string configName, IConformanceTestSuite cts, string fileUnderTest, bool fileUnderTestIsXml)
        {
            if (ConfigReports == null)
            {
                return;
            }

            var report = cts.MakeReport(fileUnderTest);
            if (report == null)
            {
                return;
            }

            var batchReport = new AN_MRT_Report(report, fileUnderTestIsXml);
            if (ConfigReports.ContainsKey(configName))
            {
                ConfigReports[configName].Add(batchReport);
            }
            else
            {
                ConfigReports[configName] = new List<AN_MRT_Report>{ batchReport };
            }
        }

        public string ReportConfigStatsSummary(string configName, List<AN_MRT_Report> mrtConfigReports)
        {
            var mrtConfigStatsStr = new StringBuilder();

            mrtConfigStatsStr.AppendLine(string.Format("Configuration Tested: {0}", configName));
            mrtConfigStatsStr.AppendLine(string.Format("Total Number of Files Tested: {0}", mrtConfigReports.Count));
            // Only Pass and Fail are counted, so these two lines add up to the total only when
            // every report has one of those results.
            mrtConfigStatsStr.AppendLine(string.Format("Total Number of Passing Files: {0}", mrtConfigReports.Count(r => r.Report.OverallResult == eOverallResult.Pass)));
            mrtConfigStatsStr.AppendLine(string.Format("Total Number of Failing Files: {0}", mrtConfigReports.Count(r => r.Report.OverallResult == eOverallResult.Fail)));

            var mrtConfigsXml = mrtConfigReports.Where(r=> r.FileIsXml).ToList();
            var mrtConfigsTraditional = mrtConfigReports.Where(r => !r.FileIsXml).ToList();
            // Separate XML and traditional sections appear only when the configuration has both
            // kinds; with just one kind, the combined list in the else branch is written. Example:
            // 3 XML and 2 traditional reports give XML File #1 to #3 and then Traditional File #1
            // to #2, each section numbered from 1.
            if (mrtConfigsXml.Any() && mrtConfigsTraditional.Any())
            {
                mrtConfigStatsStr.AppendLine();
                mrtConfigStatsStr.AppendLine("XML File Overview:");
                mrtConfigStatsStr.AppendLine(string.Format("Total Number of XML Files Tested: {0}", mrtConfigsXml.Count));
                mrtConfigStatsStr.AppendLine(string.Format("Total Number of Passing XML Files: {0}",
                        mrtConfigsXml.Count(r => r.Report.OverallResult == eOverallResult.Pass)));
                mrtConfigStatsStr.AppendLine(string.Format("Total Number of Failing XML Files: {0}",
                        mrtConfigsXml.Count(r => r.Report.OverallResult == eOverallResult.Fail)));

                mrtConfigStatsStr.AppendLine();
                mrtConfigStatsStr.AppendLine("Traditional File Overview:");
                mrtConfigStatsStr.AppendLine(string.Format("Total Number of Traditional Files Tested: {0}", mrtConfigsTraditional.Count));
                mrtConfigStatsStr.AppendLine(string.Format("Total Number of Passing Traditional Files: {0}",
                        mrtConfigsTraditional.Count(r => r.Report.OverallResult == eOverallResult.Pass)));
                mrtConfigStatsStr.AppendLine(string.Format("Total Number of Failing Traditional Files: {0}",
                        mrtConfigsTraditional.Count(r => r.Report.OverallResult == eOverallResult.Fail)));

                mrtConfigStatsStr.AppendLine();
                mrtConfigStatsStr.AppendLine("Individual XML File Summaries:");
                mrtConfigStatsStr.AppendLine(string.Empty);
                var indexX = 1;
                foreach (var mrtReport in mrtConfigsXml)
                {
                    mrtConfigStatsStr.AppendLine(string.Format("File #{0}", indexX++));
                    mrtConfigStatsStr.AppendLine(mrtReport.Report.ToString());
                }

                var indexI = 1;
                mrtConfigStatsStr.AppendLine();
                mrtConfigStatsStr.AppendLine("Individual Traditional File Summaries:");
                mrtConfigStatsStr.AppendLine(string.Empty);
                foreach (var mrtReport in mrtConfigsTraditional)
                {
                    mrtConfigStatsStr.AppendLine(string.Format("File #{0}", indexI++));
                    mrtConfigStatsStr.AppendLine(mrtReport.Report.ToString());
                }
            }
            else
            {
                mrtConfigStatsStr.AppendLine();
                mrtConfigStatsStr.AppendLine("Individual File Summaries:");
                mrtConfigStatsStr.AppendLine(string.Empty);
                var index = 1;
                foreach (var mrtReport in mrtConfigReports)
                {
                    mrtConfigStatsStr.AppendLine(string.Format("File #{0}", index++));
                    mrtConfigStatsStr.AppendLine(mrtReport.Report.ToString());
                }
            }

            return mrtConfigStatsStr.ToString();
        }

        /// <summary>
        /// Even with no configurations, the result still carries the application header and
        /// timestamp before the "No Configurations were tested." line.
        /// </summary>
        public string ReportSummary()
        {
            var sb = new StringBuilder();
            FileIO.ApplicationNameAndVersion(sb);
            sb.AppendLine();
            sb.AppendLine(FileIO.TimeStampUtcWithLocalTime);

            sb.AppendLine();
            if (ConfigReports == null || !ConfigReports.Any())
            {
                sb.AppendLine("No Configurations were tested.");
                return sb.ToString();
            }

            sb.AppendLine(string.Format("Configurations Tested ({0}):", ConfigReports.Count));
            var index = 1;
            // The configuration list here and the per-configuration sections below both number
            // from 1 while walking ConfigReports.
            foreach (var configReport in ConfigReports)
            {
                sb.AppendLine(string.Format("{0}) {1}", index++, configReport.Key));
            }

            sb.AppendLine();
            index = 1;
            foreach (var configReport in ConfigReports)
            {
                sb.AppendLine(StringMarkup.LineBreakBeforeAndAfter(string.Format("Configuration #{0}", index++)));
                sb.AppendLine(ReportConfigStatsSummary(configReport.Key, configReport.Value));
                sb.AppendLine();
            }

            return sb.ToString();
        }
    }
}
