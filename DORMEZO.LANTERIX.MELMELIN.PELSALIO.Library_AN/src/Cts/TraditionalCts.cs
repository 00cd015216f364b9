/*
 * Runs conformance testing of a traditionally encoded transaction by handing parsing, testing,
 * result lists and report building to the wrapped TransactionUnderTest. That transaction must be a
 * TraditionalTransaction for Transaction, Process and PrintSpecificReportInfo to work. Process
 * first publishes the transaction's standard in the static StandardInfo, then runs the
 * transaction's own Process. The report helpers build header text from the suite name, the overall
 * result and a timestamp. They also compare a SHA-2 512 hash of the file on disk with one of the
 * transaction's in-memory Data. Both hash properties are recomputed on every read and are
 * serialized first, in their XmlElement order.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Cts
{
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Hash.Algorithms;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;

    public class TraditionalCts : IConformanceTestSuite
    {
        /// <summary>
        /// Casts on each access, so an InvalidCastException is thrown if TransactionUnderTest holds
        /// another transaction type.
        /// </summary>
        [XmlIgnore]
        public TraditionalTransaction Transaction => (TraditionalTransaction)this.TransactionUnderTest;

        /// <summary>
        /// Static, so every suite instance shares it; each Process call overwrites it with the
        /// standard of its own transaction.
        /// </summary>
        public static IStandardInfo StandardInfo;

        public virtual bool Process()
        {
            // Set before the transaction's Process runs, so the shared value already names this
            // transaction's standard during that call.
            StandardInfo = this.TransactionUnderTest.StandardUnderTest;
            return ((TraditionalTransaction)this.TransactionUnderTest).Process();
        }

        protected virtual void PrintFileInfo(StringBuilder sb)
        {
            sb.AppendLine("File Under Test:");
            sb.AppendLine($"{StringMarkup.SmallTab}{this.FileUnderTestPath}");

            sb.AppendLine("File Under Test SHA-2 512 bit Hash Value:");
            // Each property read rehashes from scratch, so the two values are held in locals and
            // reused for the comparison below.
            var fileValue = this.FileUnderTest_SHA2_512_Hash;
            sb.AppendLine($"{StringMarkup.SmallTab}{fileValue}");

            sb.AppendLine("Data Under Test SHA-2 512 bit Hash Value:");
            var dataValue = this.DataUnderTest_SHA2_512_Hash;
            sb.AppendLine($"{StringMarkup.SmallTab}{dataValue}");

            sb.AppendLine("Do The Hash Values Match:");
            // Plain string comparison; if both hashes fail, the two fallback messages differ, so a
            // mismatch is reported.
            sb.AppendLine($"{StringMarkup.SmallTab}{(fileValue.Equals(dataValue) ? "The File Under Test Hash Value Matches the Data Under Test Hash Value" : "*** The File Under Test Hash Value DOES NOT Match the Data Under Test Hash Value ***")}");
        }

        protected virtual StringBuilder PrintIntro(bool errorsOnly)
        {
            var str = new StringBuilder();
            str.Append("Conformance Test Suite: ");
            str.AppendLine(this.CtsName);

            if (errorsOnly)
            {
                str.AppendLine("*Reporting Errors Only*");
            }

            // Requires the transaction to implement IAnsiPelsalioTransaction, otherwise the cast
            // throws.
            str.AppendLine(((IAnsiPelsalioTransaction)this.TransactionUnderTest).PrintTypeOfTransaction());

            str.AppendLine($"Overall Result: {this.OverallResult}");

            str.AppendLine(FileIO.TimeStampUtcWithLocalTime);

            return str;
        }

        [XmlElement(Order = 2)]
        public virtual string DataUnderTest_SHA2_512_Hash
        {
            get
            {
                var dataUnderTest = this.Transaction.Data;
                var sha2 = new Sha2_512();
                // With null Data the fallback message is returned in place of a hash.
                if (dataUnderTest != null)
                {
                    sha2.ComputeByteArray(dataUnderTest);
                    return sha2.HashSummary;
                }
                return "Unable to compute Hash Algorithm for the Data";
            }
        }

        [XmlIgnore]
        public ITestTransaction TransactionUnderTest { get; set; }

        public string FileUnderTestPath { get; set; }

        public eOverallResult OverallResult => this.TransactionUnderTest.OverallResult;

        public eOverallResult OverallResultThisOnly => this.TransactionUnderTest.OverallResultThisOnly;

        [XmlIgnore]
        public ConformanceTestingOptions TestingOptions { get; set; } = new ConformanceTestingOptions();

        public System.Collections.Generic.List<Result> Results => this.TransactionUnderTest.Results;

        /// <summary>
        /// For example, a StandardTitle of X gives "X Traditional Encoding".
        /// </summary>
        public string CtsName => $"{this.TransactionUnderTest.StandardUnderTest.StandardTitle} Traditional Encoding";

        public string TestTitle => this.CtsName;
        public ResultListFormatter ResultsFormatter => new ResultListFormatter();

        [XmlElement(Order = 1)]
        public string FileUnderTest_SHA2_512_Hash
        {
            get
            {
                var fileUnderTest = new Sha2_512();
                // A null or missing path makes File.Exists return false, so the fallback message
                // is returned.
                if (File.Exists(this.FileUnderTestPath))
                {
                    fileUnderTest.ComputeFile(this.FileUnderTestPath);
                    return fileUnderTest.HashSummary;
                }
                return "Unable to compute Hash Algorithm for the File";
            }
        }

        public bool ParseFileAsTransaction()
        {
            return this.TransactionUnderTest.Parse();
        }

        public Report MakeReport(string fileUnderTestPath, string logPath = null)
        {
            return this.TransactionUnderTest.MakeReport(fileUnderTestPath, logPath);
        }

        public virtual void Test()
        {
            this.TransactionUnderTest.Test();
        }

        public string PrintResults()
        {
            return this.PrintResults(false);
        }

        public string PrintResults(bool errorsOnly)
        {
            return this.ResultsFormatter.PrintResults(this.Results, errorsOnly, null, true);
        }

        public string PrintResultsReport()
        {
            return this.PrintResultsReport(false);
        }

        public string PrintResultsReport(bool errorsOnly)
        {
            return new CtsResultsReporter(this).PrintResultsReport(errorsOnly);
        }

        public virtual void PrintSpecificReportInfo(StringBuilder sb, bool errorsOnly)
        {
            this.Transaction.PrintRecordSummary(sb);
        }

        /// <summary>
        /// True whenever a transaction is attached, regardless of its results.
        /// </summary>
        public virtual bool ReportConformance => this.TransactionUnderTest != null;

        /// <summary>
        /// Both arguments are ignored; the name is always CtsName.
        /// </summary>
        public string TestNameFormat(string nameFormat, string prefix = null)
        {
            return this.CtsName;
        }
    }
}
