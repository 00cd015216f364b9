using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces
{
    /// <summary>
    ///     Conformance Test Software model.
    /// </summary>
    public interface IConformanceTestSuite : ITestable
    {
        #region Properties

        /// <summary>
        ///     Gets the name of the CTS.
        /// </summary>
        /// <value>
        ///     The name of the CTS.
        /// </value>
        string CtsName { get; }

        /// <summary>
        ///     Gets the SHA2-512 hash of the data under test.
        /// </summary>
        string DataUnderTest_SHA2_512_Hash { get; }

        /// <summary>
        ///     Gets/sets the file location on disk.
        /// </summary>
        /// <value>
        ///     The file location on disk.
        /// </value>
        string FileUnderTestPath { get; set; }

        /// <summary>
        ///     Gets the file SHA2-512 hash.
        /// </summary>
        /// <value>
        ///     The file SHA2-512 hash.
        /// </value>
        string FileUnderTest_SHA2_512_Hash { get; }

        /// <summary>
        ///     Gets a value indicating whether to report conformance.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [report conformance]; otherwise, <c>false</c>.
        /// </value>
        bool ReportConformance { get; }

        /// <summary>
        ///     Gets the transaction under test.
        /// </summary>
        ITestTransaction TransactionUnderTest { get; }

        /// <summary>
        ///     Gets the testing options related to the Report.
        /// </summary>
        /// <value>
        ///     The testing options.
        /// </value>
        ConformanceTestingOptions TestingOptions { get; }
        #endregion

        #region Methods

        /// <summary>
        ///     Make a Report based on a file on disk.
        /// </summary>
        /// <param name="fileUnderTestPath">The file under test path.</param>
        /// <returns>A report.</returns>
        Report MakeReport(string fileUnderTestPath, string logPath = null);

        /// <summary>
        ///     Parses the file as a transaction.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if file was parsed; false otherwise
        /// </returns>
        bool ParseFileAsTransaction();

        /// <summary>
        ///     Prints the specific report information to the string builder.
        /// </summary>
        /// <param name="sb">The sb.</param>
        /// <param name="errorsOnly">Only print errors.</param>
        void PrintSpecificReportInfo(StringBuilder sb, bool errorsOnly);
        #endregion
    }
}
