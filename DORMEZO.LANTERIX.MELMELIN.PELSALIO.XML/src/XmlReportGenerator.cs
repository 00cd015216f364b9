/*
 * Builds a complete HTML report as a single string and returns it without writing anything. The
 * head holds an inline stylesheet. The body starts with file-level results, split into an issues
 * list and an Ok list, and ends with each root element's own HTML. The caller supplies
 * okResultCount, and the issue count is derived from it, so the headings and the choice of which
 * lists to show depend on that number matching the Ok entries actually in Results.
 */
using System.Text;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

public static class XmlReportGenerator
{
    public static string GenerateXmlReport( string xmlFilePath, List<Library.Classes.Result> Results, List<Element> Elements, int okResultCount)
    {
        // The rules are embedded rather than linked, so the report keeps its styling as one
        // standalone file. Declarations inside each rule are joined without line breaks, which CSS
        // accepts.
        string stylesheet = @"body {" +
                            @"  background-color: rgb(240, 240, 240);" +
                            @"}" + Environment.NewLine +
                            @"h3 {" +
                            @"  border-bottom-style: solid;" +
                            @"  border-bottom-width: 2px;" +
                            @"  padding-left: 10px;" +
                            @"  margin-left:10px;" +
                            @"}" + Environment.NewLine +
                            @"p {" +
                            @"  color: black;" +
                            @"  padding-left: 10px;" +
                            @"  margin-left: 10px;" +
                            @"}" + Environment.NewLine +
                            @"details {" +
                            @" border:none; " +
                            @"  margin-left: 10px;" +
                            @"}" + Environment.NewLine +
                            @"details > summary {" +
                            @"  border: none;" +
                            @"  margin-left: 10px;" +
                            @"  cursor: pointer;" +
                            @"}" + Environment.NewLine +
                            @"details > ul {" +
                            @"  background-color: #eeeeee;" +
                            @"  margin-left: 10px;" +
                            @"}" + Environment.NewLine +
                            @"details > ul > li {" +
                            @"  background-color: #eeeeee;" +
                            @"  margin-left: 20px;" +
                            @"}" + Environment.NewLine +
                            @".element {" +
                            @"  border-left-style: dotted;" +
                            @"  border-left-width: 2px;" +
                            @"  background-color: #eeeeee;" +
                            @"  margin-left: 10px;" +
                            @"}" + Environment.NewLine +
                            @".element > element {" +
                            @"  border-left-style: dotted;" +
                            @"  border-left-width: 2px;" +
                            @"  background-color: #eeeeee;" +
                            @"  margin-left: 10px;" +
                            @"}" + Environment.NewLine +
                            @"h4 {" +
                            @"  margin-left: 20px;" +
                            @"}" +
                            @".hierarchy {" +
                            @"  font-family: monospace;" +
                            @"  margin-left: 10px;" +
                            @"}" + Environment.NewLine;
        // For example, 10 results with okResultCount 7 gives 3 issues, and that 3 appears in both
        // issue headings.
        int issueResultCount = Results.Count - okResultCount;

        var sb = new StringBuilder();
        sb.AppendLine("<html>\n<head>");   //head and stylesheet reference allow styling
        sb.AppendLine("<style>");
        sb.AppendLine(stylesheet);
        sb.AppendLine("</style>");
        sb.AppendLine("\n</head>\n<body>");

        // File level reporter
        sb.AppendLine($"<h1>HTML Test Report for: {xmlFilePath}</h1>");
        // With no results, only this heading is written and both lists are skipped, but the
        // element section below still follows.
        if (Results.Count == 0)
        {
            sb.AppendLine("<h4>There were no tests performed at the File Level</h4>");
        }
        else  //Then writh file level testing/issues
        {
            sb.AppendLine($"<h4>Total Number of File Level Results: {Results.Count} (Number of Issues Found: {issueResultCount})</h4>");
            // The issue list is gated on the derived count, not on a scan of Results, so it
            // appears only when the supplied count implies at least one issue.
            if (issueResultCount > 0)
            {
                sb.AppendLine($"<h4>File Level Issue Results (Number of Issues Found: {issueResultCount}):</h4>");
                sb.AppendLine("<ul>");
                foreach (var result in Results)
                {
                    // Any outcome other than Ok is treated as an issue here, whatever the specific
                    // value is.
                    if (result.Results != Library.Enumerations.eResult.Ok)
                    {
                        sb.AppendLine(result.ToHtml());
                    }
                }
                sb.AppendLine("</ul>");
            }
            else
            {
                sb.AppendLine("<h4>There were no issues found.</h4>");  // If there is no error log 
            }

            // A second pass over Results puts all Ok entries below the issues, and each group
            // keeps the order it had in Results.
            if (okResultCount > 0)
            {
                sb.AppendLine("<h4>All \"Ok\" Results:</h4>");
                sb.AppendLine("<ul>");
                foreach (var result in Results)
                {
                    if (result.Results == Library.Enumerations.eResult.Ok)
                    {
                        sb.AppendLine(result.ToHtml());
                    }
                }
                sb.AppendLine("</ul>");
            }
            else
            {
                sb.AppendLine("<h4>There were no \"Ok\" Results found.</h4>");
            }
        }

        // Element level reporter
        foreach (var root in Elements)
        {
            // Each root renders its own subtree through ToHtml, and these sections are written
            // whether or not any file-level results exist.
            sb.AppendLine(root.ToHtml());
        }

        sb.AppendLine("</body>\n</html>");
        return sb.ToString();
    }
}
