using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Schema;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Interfaces
{
    /// <summary>
    /// <c>IXmlDataFormat</c> specifies a range of 
    /// operations for testing and analyzing XML data format documents.
    /// </summary>
    public interface IXmlDataFormat : ITestable
    {
        /// <summary>
        /// <c>Name</c> is a string containing the name for the XML format. This name will appear at the start of a
        /// compliance test report as well as in runtime error messages.
        /// </summary>
        public String Name { get; }

        /// <summary>
        /// <c>GetAllElements()</c> returns a list of all the elements in the XML document.
        /// </summary>
        /// <returns>A `List<Element>` containing all elements in the XML Document.</returns>
        public List<Element> GetAllElements();

        /// <summary>
        /// <c>GetTestSummary()</c> generates and returns the test summary for the XML document.
        /// </summary>
        /// <returns>A <c>String</c> containing the test summary for the XML document.</returns>
        public String GetTestSummary();

        /// <summary>
        /// <c>GetTestSummaryAsync()</c> asynchronously generates and returns the test summary for the XML document.
        /// </summary>
        /// <returns>A <c>Task<String></c> containing the test summary for the XML document.</returns>
        new Task<String> GetTestSummaryAsync(CancellationToken cancellationToken = default);
        
        /// <summary>
        /// <c>MakeReport()</c> generates and returns an HTML report object for the XML document. 
        /// </summary>
        /// <param name="fileUnderTestPath">The file path for the XML document being tested.</param>
        /// <param name="logFilePath">The file path for the existing log file.</param>
        /// <returns>A <c>Report</c> object containing the generated HTML report.</returns>
        Report MakeReport(String fileUnderTestPath, String logFilePath);
        
        /// <summary>
        /// <c>Process()</c> extracts and analyzes the XML document, using the specified XML Schema document for validation.
        /// </summary>
        /// <param name="xsdPath">The file path for the XML Schema document.</param>
        /// <param name="xmlPath">The file path for the XML document being tested.</param>
        void Process(string xsdPath, string xmlPath);

        /// <summary>
        /// <c>ToHtml()</c> returns transaction in HTML.
        /// </summary>
        /// <returns> Transaction in HTML.</returns>
        public string ToHtml();

        /// <summary>
        /// <c>ToStringAsync(IProgress<int>?, CancellationToken)</c> returns the transaction body in string form.
        /// </summary>
        /// <param name="progress">The <c>int</c> type IProgress delegate to send event progress notification.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <returns>A <c>Task<string></c> containing the transaction body string.</returns>
        public new Task<string> ToStringAsync(IProgress<int>? progress = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// <c>ToStringCompactAsync(bool, IProgress<int>?, CancellationToken)</c> returns the transaction body in compact string form.
        /// </summary>
        /// <param name="showPassingTests">A bool flag telling whether to include passing tests with the output.</param>
        /// <param name="progress">The <c>int</c> type IProgress delegate to send event progress notification.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <returns>A <c>Task<string></c> containing the transaction body compact string.</returns>
        public new Task<string> ToStringCompactAsync(bool showPassingTests = false, IProgress<int>? progress = default, CancellationToken cancellationToken = default);
    }
}
