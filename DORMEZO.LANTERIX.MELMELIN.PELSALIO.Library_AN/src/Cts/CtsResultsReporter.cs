/*
 * Builds a text report for a conformance test suite. PrintResultsReport starts the builder through
 * PrintIntro, then appends file information, the suite's own details and, when the suite enables
 * it, the transaction's conformance results. The section methods are virtual and write into one
 * shared StringBuilder. A subclass can therefore replace any section while keeping the order set
 * here.
 */
using System;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Cts
{
    public class CtsResultsReporter
    {
        private readonly IConformanceTestSuite _cts;

        public CtsResultsReporter(IConformanceTestSuite cts)
        {
            _cts = cts;
        }

        public virtual void PrintFileInfo(StringBuilder sb)
        {
            sb.AppendLine("File Under Test:");
            sb.AppendLine(string.Format("{0}{1}", StringMarkup.SmallTab, _cts.FileUnderTestPath));

            sb.AppendLine("File Under Test SHA-2 512 bit Hash Value:");
            // The two hashes are compared as plain strings with Equals, so the file hash must not
            // be null, and a difference in letter case counts as a mismatch.
            string dutSha512 = _cts.FileUnderTest_SHA2_512_Hash;
            sb.AppendLine(string.Format("{0}{1}", StringMarkup.SmallTab, dutSha512));

            sb.AppendLine("Data Under Test SHA-2 512 bit Hash Value:");
            string curSha512 = _cts.DataUnderTest_SHA2_512_Hash;
            sb.AppendLine(string.Format("{0}{1}", StringMarkup.SmallTab, curSha512));

            sb.AppendLine("Do The Hash Values Match:");
            // The mismatch message is framed with asterisks so that it stands out from the
            // matching case in the plain-text report.
            sb.AppendLine(string.Format("{0}{1}",
                                        StringMarkup.SmallTab,
                                        (dutSha512.Equals(curSha512))
                                            ? "The File Under Test Hash Value Matches the Data Under Test Hash Value"
                                            : "*** The File Under Test Hash Value DOES NOT Match the Data Under Test Hash Value ***"));
        }

        /// <summary>
        /// The report begins here and its builder is returned so that later sections append to it.
        /// The transaction under test must implement IAnsiPelsalioTransaction or the cast throws.
        /// </summary>
        public virtual StringBuilder PrintIntro(bool errorsOnly)
        {
            var sb = new StringBuilder();
            sb.Append("Conformance Test Suite: ");
            sb.AppendLine(_cts.CtsName);

            if (errorsOnly)
            {
                sb.AppendLine("*Reporting Errors Only*");
            }

            sb.AppendLine(((IAnsiPelsalioTransaction)_cts.TransactionUnderTest).PrintTypeOfTransaction());

            // The overall result and the timestamp are read from the suite and from FileIO at the
            // moment the report is built.
            sb.AppendLine(string.Format("Overall Result: {0}", _cts.OverallResult));


            sb.AppendLine(string.Format("Time Stamp: {0}", FileIO.TimeStampUtcWithLocalTime));
            return sb;
        }

        public virtual void PrintSpecificReportInfo(StringBuilder sb, bool errorsOnly)
        {
            // The suite writes its own section into the shared builder; a subclass can override
            // this method to change that section or add to it.
            _cts.PrintSpecificReportInfo(sb, errorsOnly);
        }

        public string PrintResultsReport(bool errorsOnly)
        {
            StringBuilder sb = PrintIntro(errorsOnly);

            sb.AppendLine();
            sb.AppendLine(StringMarkup.LineBreakTitleBetween("File Information"));
            sb.AppendLine();
            PrintFileInfo(sb);
            sb.AppendLine();
            PrintSpecificReportInfo(sb, errorsOnly);

            sb.AppendLine();

            // Transaction results are added only when the suite enables conformance reporting;
            // otherwise the report ends after the suite-specific section.
            if (_cts.ReportConformance)
            {
                sb.AppendLine(StringMarkup.LineBreakTitleBetween("Conformance Test Results"));
                sb.AppendLine();
                // Append is used rather than AppendLine, so the transaction's report text is added
                // exactly as returned.
                sb.Append(_cts.TransactionUnderTest.PrintResultsReport(errorsOnly));
            }

            return sb.ToString();
        }
    }
}
