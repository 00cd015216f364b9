/*
 * Models an XML document as a tree of Element nodes, each wrapping one XElement. Parse and Refine
 * build the tree: every direct child XElement becomes an Element from the ElementRefiners factory
 * registered for its local name, or an UndefinedElement when no factory matches. The constructors
 * shown do not call Parse, so a derived type must call it once RootNode is set. Test walks the
 * tree depth-first, children before the mandatory-value check, and each node keeps its own
 * Results, which OverallResult merges up through its descendants. The text, HTML, report and
 * compact-tree renderers all walk the same tree recursively after testing.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes
{
    /// <summary>
    /// Represents an element in an XML. Elements are organized in a tree structure,
    /// and provides many methods and properties to assist in data modeling and testing
    /// for an XML.
    /// </summary>
    public abstract class Element : ITestable
    {
        #region CONSTRUCTOR
        /// <summary>
        /// Creates every list up front so that traversals such as foreach over Elements and
        /// Results.Count can run without null checks. The XElement constructor chains here before
        /// it sets anything else.
        /// </summary>
        protected Element()
        {
            Attributes = new List<string>();
            Elements = new List<Element>();
            MandatoryElements = new List<Xml_Information>();
            Results = new List<Result>();
        }

        /// <summary>
        /// Keeps the node and copies its line number and position only when the XElement was loaded
        /// with line information. Otherwise both stay null. A null root also leaves them null,
        /// because the implicit IXmlLineInfo reference is then null.
        /// </summary>
        protected Element(XElement root) : this()
        {
            RootNode = root;
            IXmlLineInfo lineInfo = root;
            if (lineInfo != null && lineInfo.HasLineInfo())
            {
                LineNumber = lineInfo.LineNumber;
                LinePosition = lineInfo.LinePosition;
            }
        }
        #endregion CONSTRUCTOR

        #region CONSTANT
        /// <summary>
        /// "#comment" and "#text" are the node names that System.Xml's DOM gives to comment and
        /// text nodes.
        /// </summary>
        public static readonly string CommentId = "#comment";
        public static readonly string TextId = "#text";
        #endregion CONSTANT

        #region PROPERTY
        public List<string> Attributes { get; set; }

        /// <summary>
        /// Returns the same list object as Elements, not a copy, so a change made through either
        /// property is seen through both.
        /// </summary>
        public List<Element> Children { get { return Elements; } }

        /// <summary>
        /// Wraps the qualified root name in angle brackets, for example "&lt;ns:Id&gt;". A null
        /// RootNode gives "&lt;&gt;". TestNameFormat uses this value.
        /// </summary>
        public virtual string DataFormatNodeName => $"<{GetRootName()}>";

        /// <summary>
        /// Simply forwards to the abstract Title.
        /// </summary>
        public string DisplayName => Title;

        /// <summary>
        /// Filled in document order by Refine. Every recursive walk in this class reads this list.
        /// </summary>
        public List<Element> Elements { get; set; }

        /// <summary>
        /// Retrieves child elements and grandchild elements that have errors. ContainerElement children are
        /// always included, together with their own errors. Any child whose overall result is not a pass is
        /// included as an error.
        /// 
        /// The purpose of this element is to show all the errors contained within a PELSALIO standard XML file.
        /// </summary>
        public List<Element> ElementsErrorsOnly
        {
            // Only ContainerElement children are searched deeper. Other children are judged by
            // their own OverallResult, which already includes their descendants. A
            // ContainerElement that does not pass meets both conditions below, so it is added
            // twice.
            get
            {
                List<Element> errors = new List<Element>();
                foreach (Element e in Elements)
                {
                    if (e is ContainerElement)
                    {
                        errors.Add(e);
                        errors.AddRange(e.ElementsErrorsOnly);
                    }
                    if (e.OverallResult != eOverallResult.Pass)
                    {
                        errors.Add(e);
                    }
                }
                return errors;
            }
        }

        ///<summary>
        /// Returns elements shown top down in the fully qualified name format (without the "ns:" prefix).
        /// For example:
        /// <Element1>. new line
        ///    <Element2>. new line
        ///        <Element3>
        /// </summary>
        public string Hierarchy
        {
            get
            {
                // Without a node this returns an empty string, not even the "Element Hierarchy:"
                // header.
                if (RootNode == null)
                {
                    return string.Empty;
                }

                string hierarchy = string.Empty;
                XElement node = RootNode;
                // Each pass puts the current node's line in front of the lines built so far, so
                // the outermost ancestor ends up first. For a/b/c the text is
                // "<a>.\n<b>.\n<c>.\n".
                do
                {
                    hierarchy = $"<{node.FullyQualifiedName()}>." + Environment.NewLine + hierarchy;
                    node = node.Parent;
                }
                while (node != null);
                // Cuts at the last '.', which is the one after the element itself, so
                // "<a>.\n<b>.\n<c>.\n" becomes "<a>.\n<b>.\n<c>".
                hierarchy = hierarchy.Substring(0, hierarchy.LastIndexOf('.'));

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Element Hierarchy:");
                sb.AppendLine(StringMarkup.SoftBreak);
                sb.AppendLine(hierarchy);
                sb.AppendLine(StringMarkup.SoftBreak);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Retrieves a string representation of an HTML-formatted xpath-like organization of the tree structure.
        /// </summary>
        public string HtmlHierarchy
        {
            get
            {
                if (RootNode == null)
                {
                    return string.Empty;
                }

                XElement node = RootNode;
                StringBuilder output = new StringBuilder();
                output.AppendLine("<div class=\"hierarchy\">Element Hierarchy:");
                List<string> returnList = new List<string>();
                // Inserting at index 0 while climbing through Parent leaves the list ordered from
                // the root down to this element.
                do
                {
                    returnList.Insert(0, node.FullyQualifiedName());
                    node = node.Parent;
                }
                while (node != null);
                // The bold entry is chosen by text equality with the last name, not by position.
                // An ancestor with the same qualified name is also bolded and gets no " > "
                // separator.
                string lastInput = returnList[returnList.Count - 1];
                foreach (string item in returnList)
                {
                    if (item.Equals(lastInput))
                    {
                        output.AppendLine($"<b>{item}</b>");
                    }
                    else
                    {
                        output.AppendLine($"{item} > ");
                    }
                }
                output.AppendLine("</div>");
                return output.ToString();
            }
        }

        public bool IsExpanded { get; set; }

        /// <summary>
        /// Captured once in the constructor. GetLineNumber instead reads RootNode on every call, so
        /// the two can differ if RootNode is reassigned.
        /// </summary>
        public int? LineNumber { get; set; }

        public int? LinePosition { get; set; }

        /// <summary>
        /// Qualified names that must appear among the direct children. GetMissingMandatoryElements
        /// and the check run at the end of Test both read it.
        /// </summary>
        public List<Xml_Information> MandatoryElements { get; set; }

        /// <summary>
        /// Computed again on every read by merging this node's own result with each child's
        /// OverallResult. Each read therefore walks the whole subtree. The setter discards any
        /// assigned value.
        /// </summary>
        public eOverallResult OverallResult
        {
            get
            {
                List<eOverallResult> results = new List<eOverallResult>() { OverallResultThisOnly };
                if (Elements?.Count > 0)
                {
                    results.AddRange(Elements.Select(e => e.OverallResult));
                }
                return ResultMapper.AggregateResults(results);
            }
            set { }
        }

        public eOverallResult OverallResultThisOnly
        {
            // Reflects only this node's Results and ignores all descendants.
            get => ResultMapper.MapToOverallResult(Results);
        }

        /// <summary>
        /// Holds only this node's own results. Children keep theirs, and TotalResults and
        /// OverallResult combine them.
        /// </summary>
        public List<Result> Results { get; set; }

        public ResultListFormatter ResultsFormatter { get; }

        public XElement RootNode { get; set; }

        public string TestTitle { get; set; }

        /// <summary>
        /// Keys are local names without a prefix. Each factory receives the child XElement and this
        /// node's Namespace, and Refine adds whatever it returns.
        /// </summary>
        public abstract Dictionary<string, Func<XElement, string, Element>> ElementRefiners { get; }

        protected string Namespace { get; set; }

        public abstract string Title { get; }
        #endregion PROPERTY

        #region METHOD

        /// <summary>
        /// Joins a prefix that already ends in ":" (or is empty) with a bare element name.
        /// </summary>
        public static string CombinePrefixAndName(string prefix, string name)
        {
            // Plain concatenation with no separator added. "ns:" and "Item" give "ns:Item", and ""
            // and "Item" give "Item".
            return $"{prefix}{name}";
        }

        /// <summary>
        /// Pre-order walk: this node first, then each child's whole subtree in turn. A root with
        /// children A (which has A1) and B yields [root, A, A1, B].
        /// </summary>
        public List<Element> GetAllElements()
        {
            List<Element> allElements = new List<Element>() { this };
            allElements.AddRange(this.Elements.SelectMany(elem => elem.GetAllElements()));
            return allElements;
        }

        public T GetElementByType<T>()
        {
            // Searches only direct children and returns default(T) when none match.
            return this.GetElementsByType<T>().FirstOrDefault();
        }

        /// <summary>
        ///  returns a list with elements of a given name
        /// </summary>
        /// <param name="xInfo"></param>
        /// <param name="recursive"></param>
        /// <returns></returns>
        public List<Element> GetElementsByName(Xml_Information xInfo, bool recursive = false)
        {
            // Compares the prefixed root name, so the prefix must match as well as the local name.
            // With recursion, all direct matches come first and each child's subtree matches
            // follow, child by child.
            List<Element> elements = this.Elements.Where(e => e.GetRootName() == xInfo.FullyQualifiedElementName).ToList();
            if (recursive == false)
            {
                return elements;
            }
            foreach (Element child in this.Elements)
            {
                elements.AddRange(child.GetElementsByName(xInfo, true));
            }
            return elements;
        }

        /// <summary>
        ///  returns a list with elements of a given type and a given name
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xInfo"></param>
        /// <param name="recursive"></param>
        /// <returns></returns>
        public List<T> GetElementsByNameAndType<T>(Xml_Information xInfo, bool recursive = false)
        {
            // Filters by type first, then keeps only items that are also Element. A T that no
            // Element can be therefore always yields an empty list.
            List<T> elements = this.Elements
                .OfType<T>()
                .Where(e => e is Element && string.Equals((e as Element).GetRootName(), xInfo.FullyQualifiedElementName))
                .ToList();
            if (recursive == false)
            {
                return elements;
            }
            foreach (Element child in this.Elements)
            {
                elements.AddRange(child.GetElementsByNameAndType<T>(xInfo, true));
            }
            return elements;
        }

        /// <summary>
        /// Returns a list with elements of the given type. Will not search within elements until
        /// the recursive flag is set to true
        /// </summary>
        /// <typeparam name="T">
        /// Generic return type
        /// </typeparam>
        public List<T> GetElementsByType<T>(bool recursive = false)
        {
            // The recursive result lists this level's matches first, then each child's descendants
            // in child order. Without recursion only direct children are checked.
            if (recursive)
            {
                List<T> collection = new List<T>();
                collection.AddRange(Elements.OfType<T>());
                collection.AddRange(Elements.SelectMany(elem => elem.GetElementsByType<T>(true)));
                return collection;
            }
            else
            {
                return this.Elements.OfType<T>().ToList();
            }
        }

        /// <summary>
        /// Returns the line number where the element is defined in the xml document represented.
        /// This information is parsed when loading the xml document.
        /// </summary>
        /// <returns></returns>
        public int? GetLineNumber()
        {
            // Returns null when there is no node or the XML was loaded without line information.
            IXmlLineInfo lineInfo = RootNode;
            if (lineInfo == null || !lineInfo.HasLineInfo())
            {
                return null;
            }

            return lineInfo.LineNumber;
        }

        /// <summary>
        /// Returns the line position where the element is defined in the xml document represented.
        /// This information is parsed when loading the xml document.
        /// </summary>
        /// <returns></returns>
        public int? GetLinePosition()
        {
            IXmlLineInfo lineInfo = RootNode;
            if (lineInfo == null || !lineInfo.HasLineInfo())
            {
                return null;
            }
            return lineInfo.LinePosition;
        }

        /// <summary>
        /// Retrieves a list of child elements that are null, and are considered 
        /// mandatory. They will be formatted as:
        /// <ChildElementName> within <ParentElementName>
        /// 
        /// In addition, for each child defined in this.Elements, will iterate over
        /// the children of those elements to see if mandatory children are empty here.
        /// </summary>
        public List<string> GetMissingMandatoryElements()
        {
            // Uses the non-recursive name search, so a mandatory element counts as present only
            // when it is a direct child. Each missing one is reported like "<ns:Id> in
            // <ns:Order>".
            List<string> missing = MandatoryElements
                .Where(mandatoryElem => GetElementsByName(mandatoryElem).Count == 0)
                .Select(mandatoryElem => $"<{mandatoryElem.FullyQualifiedElementName}> in <{GetRootName()}>")
                .ToList();
            // Subtrees of UndefinedElement are skipped entirely. Every other child adds its own
            // missing list recursively.
            missing.AddRange(Elements
                .Where(e => !(e is UndefinedElement))
                .SelectMany(element => element.GetMissingMandatoryElements()));
            return missing;
        }

        /// <summary>
        /// Retrieves the "fully qualified" name of an element. For example, will show an element
        /// <SomeName> as "ns:SomeName" that can be prefixed against an xmlns declaration.
        /// </summary>
        public string GetRootName()
        {
            // Gives an empty string rather than throwing when no node is attached.
            return RootNode != null ? RootNode.FullyQualifiedName() : string.Empty;
        }

        public string PrintHtmlResults()
        {
            StringBuilder returnMessage = new StringBuilder();

            // An element with no results gets a single fixed heading and nothing else.
            if (Results.Count == 0)
            {
                return "<h4>There were no tests performed for this element.</h4>";
            }

            // Every result that is not Ok counts as an issue, Message included. With 5 results of
            // which 3 are Ok, the heading reports 2 issues.
            int ok = TotalResultsThisOnly(eResult.Ok);
            int errors = Results.Count - ok;

            returnMessage.AppendLine($"<h4>Total Number of Results: {Results.Count} (Number of Issues Found: {errors})</h4>");
            if (errors > 0)
            {
                returnMessage.AppendLine("<ul>");
                // Two passes over Results: non-Ok entries first in their own list, then Ok entries
                // in a second list.
                foreach (Result r in Results)
                {
                    if (r.Results != eResult.Ok)
                    {
                        returnMessage.AppendLine(r.ToHtml());
                    }
                }
                returnMessage.AppendLine("</ul>");
            }
            else
            {
                returnMessage.AppendLine("<h4>There were no issues found.</h4>");
            }

            if (ok > 0)
            {
                returnMessage.AppendLine("<h4>All \"Ok\" Results:</h4>");
                returnMessage.AppendLine("<ul>");
                foreach (Result r in Results)
                {
                    if (r.Results == eResult.Ok)
                    {
                        returnMessage.AppendLine(r.ToHtml());
                    }
                }
                returnMessage.AppendLine("</ul>");
            }
            else
            {
                returnMessage.AppendLine("<h4>There were no \"Ok\" Results found.</h4>");
            }
            return returnMessage.ToString();
        }

        public string PrintResults()
        {
            return PrintResults(false);
        }

        public string PrintResults(bool errorsOnly)
        {
            ResultListFormatter formatter = new ResultListFormatter();
            // Formats only this node's Results. PrintResultsReport adds the descendants.
            return formatter.PrintResults(Results, errorsOnly, null, true);
        }

        public string PrintResultsReport()
        {
            return PrintResultsReport(false);
        }

        /// <summary>
        /// Recursive: this node's title and results between soft breaks, then each child's full
        /// report in order.
        /// </summary>
        public string PrintResultsReport(bool errorsOnly)
        {
            StringBuilder returnMessage = new StringBuilder();
            returnMessage.AppendLine(Title);
            returnMessage.AppendLine(StringMarkup.SoftBreak);
            returnMessage.AppendLine(PrintResults(errorsOnly));
            returnMessage.AppendLine(StringMarkup.SoftBreak);
            foreach (Element e in Elements)
            {
                returnMessage.AppendLine(e.PrintResultsReport(errorsOnly));
            }
            return returnMessage.ToString();
        }

        /// <summary>
        /// Follows the ShouldSerialize&lt;Property&gt; naming convention that serializers such as
        /// XmlSerializer check. Elements is left out when it is null or empty.
        /// </summary>
        public bool ShouldSerializeElements()
        {
            return Elements?.Count > 0;
        }

        public bool ShouldSerializeResults()
        {
            return Results?.Count > 0;
        }

        /// <summary>
        /// Children are tested before this node's mandatory check, so every subtree is tested
        /// before its parent. An override that skips base skips both steps.
        /// </summary>
        public virtual void Test()
        {
            foreach (Element e in Elements)
            {
                e.Test();
            }
            EnsureMandatoryElementsAreNotEmptyOrNull();
        }

        public virtual string TestNameFormat(string testName, string? testPrefix = null)
        {
            // Only null drops the prefix. With prefix "P", test "Check" and root "ns:Id" the
            // result is "P-<ns:Id>-Check", and with null it is "<ns:Id>-Check". An empty prefix
            // gives "-<ns:Id>-Check".
            return $"{(testPrefix == null ? string.Empty : testPrefix + "-")}" + $"{DataFormatNodeName}" + $"-{testName}";
        }

        /// <summary>
        /// Only Title is HTML-encoded here. Each child's div is nested inside this one, so the
        /// markup follows the element tree.
        /// </summary>
        public virtual string ToHtml()
        {
            StringBuilder returnMessage = new StringBuilder();
            returnMessage.AppendLine("<div class=\"element\">");
            returnMessage.AppendLine($"<h3>{System.Net.WebUtility.HtmlEncode(Title)}</h3>");
            returnMessage.AppendLine(HtmlHierarchy);
            returnMessage.AppendLine(PrintHtmlResults());
            foreach (Element tn in Elements)
            {
                returnMessage.AppendLine(tn.ToHtml());
                returnMessage.AppendLine();
            }
            returnMessage.AppendLine();
            returnMessage.AppendLine("</div>");
            return returnMessage.ToString();
        }

        /// <summary>
        /// Returns a formatted message.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Same layout as PrintResultsReport, with the element's hierarchy added, and children
            // rendered through their own ToString.
            StringBuilder returnMessage = new StringBuilder();

            returnMessage.AppendLine(Title);
            returnMessage.AppendLine(StringMarkup.SoftBreak);
            returnMessage.AppendLine(Hierarchy);

            returnMessage.AppendLine(PrintResults());
            returnMessage.AppendLine(StringMarkup.SoftBreak);

            foreach (Element tn in Elements)
            {
                returnMessage.AppendLine(tn.ToString());
                returnMessage.AppendLine();
            }
            returnMessage.AppendLine();
            return returnMessage.ToString();
        }

        /// <summary>
        /// Asynchronous compact format with cancellation and progress support.
        /// </summary>
        /// <param name="showPassingTests">Whether to show passing tests</param>
        /// <param name="progress">Progress reporter (0-100)</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Formatted hierarchical string representation</returns>
        public virtual async Task<string> ToStringCompactAsync(
            bool showPassingTests = false,
            IProgress<int>? progress = null,
            CancellationToken cancellationToken = default)
        {
            // Runs on the thread pool. The token is also passed to Task.Run, so a token cancelled
            // before the work starts cancels the task without running it.
            return await Task.Run(() =>
            {
                StringBuilder returnMessage = new StringBuilder();

                // Cancellation is checked only at three points before the child loop. Once the
                // children are being formatted, the whole tree is finished.
                cancellationToken.ThrowIfCancellationRequested();
                // Progress jumps through fixed values (10, 30, 60, 100) and does not scale with
                // the amount of work done.
                progress?.Report(10);

                // Element header
                returnMessage.AppendLine(FormatElementHeader(0));

                cancellationToken.ThrowIfCancellationRequested();
                progress?.Report(30);

                // Test results summary
                if (Results?.Count > 0)
                {
                    // The "¦" lines are vertical spacers that keep the tree's connector column
                    // continuous between blocks.
                    returnMessage.AppendLine(CompactFormatter.GetIndent(1) + "¦");
                    returnMessage.AppendLine(FormatTestSummary(1));

                    // Show detailed test results
                    if (!showPassingTests)
                    {
                        // Only Warning, Error and Critical are listed in detail. When
                        // showPassingTests is true this root shows no detail list at all, only the
                        // summary.
                        List<Result> failedResults = Results
                            .Where(r => r.Results == eResult.Warning ||
                                       r.Results == eResult.Error ||
                                       r.Results == eResult.Critical)
                            .ToList();

                        if (failedResults.Count > 0)
                        {
                            returnMessage.AppendLine(CompactFormatter.GetIndent(1) + "¦");
                            returnMessage.AppendLine(CompactFormatter.GetIndent(1) + $"+- Issues ({failedResults.Count}):");
                            string resultIndent = CompactFormatter.GetTreePrefix(CompactFormatter.GetIndent(1), false);

                            for (int i = 0; i < failedResults.Count; i++)
                            {
                                Result result = failedResults[i];
                                bool isLast = (i == failedResults.Count - 1);
                                // Each failed result is drawn through FormatTestResult, with
                                // isLast set only for the final one.
                                returnMessage.Append(FormatTestResult(resultIndent, result, isLast));
                            }
                        }
                    }
                }

                cancellationToken.ThrowIfCancellationRequested();
                progress?.Report(60);

                // Add child elements
                if (Elements?.Count > 0)
                {
                    returnMessage.AppendLine(CompactFormatter.GetIndent(1) + "¦");
                    returnMessage.AppendLine(CompactFormatter.GetIndent(1) + $"+- Elements ({Elements.Count}):");
                    string elementIndent = CompactFormatter.GetTreePrefix(CompactFormatter.GetIndent(1), true);

                    for (int i = 0; i < Elements.Count; i++)
                    {
                        Element child = Elements[i];
                        bool isLast = (i == Elements.Count - 1);
                        returnMessage.Append(FormatChildElement(child, elementIndent, showPassingTests, isLast));

                        // Spacers go between siblings only, so the last child is not followed by a
                        // trailing "¦".
                        if (!isLast)
                        {
                            returnMessage.AppendLine(elementIndent + "¦");
                        }
                    }
                }

                progress?.Report(100);

                return returnMessage.ToString();
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Recursive sum over the subtree. If this node has 2 Errors and its two children have 1
        /// each, TotalResults(Error) is 4.
        /// </summary>
        public int TotalResults(eResult type)
        {
            return ResultListAnalysis.GetCountOfResultType(Results, type)
                + Elements.Sum(ele => ele.TotalResults(type));
        }

        public int TotalResultsThisOnly(eResult type)
        {
            // Counts only this node's own results, with no descendants.
            return ResultListAnalysis.GetCountOfResultType(Results, type);
        }

        /// <summary>
        /// Formats a child element for hierarchical output
        /// </summary>
        protected virtual string FormatChildElement(Element child, string parentIndent, bool showPassingTests, bool isLast)
        {
            StringBuilder returnMessage = new StringBuilder();
            // Both branches yield "+-", so the marker looks the same for the last sibling. isLast
            // still changes the indent produced for nested lines.
            string marker = isLast ? "+-" : "+-";

            // Get result symbol
            string resultSymbol = child.OverallResult switch
            {
                eOverallResult.Pass => "✓",
                eOverallResult.Fail => "✗",
                eOverallResult.Warning => "⚠",
                _ => ""
            };

            // Element type name
            string typeName = child switch
            {
                ContainerElement => "Container Element",
                ValueElement => "Value Element",
                AttributeElement => "Attribute Element",
                UndefinedElement => "Undefined Element",
                _ => "Element"
            };

            // Gives a line like "+- ✓ [Pass] Value Element: <ns:Id>". The symbol is empty for any
            // result other than Pass, Fail or Warning. In the type-name switch the first matching
            // arm wins.
            returnMessage.AppendLine($"{parentIndent}{marker} {resultSymbol} [{child.OverallResult}] {typeName}: <{child.GetRootName()}>");

            // Indent for everything drawn under this child: its tests, value and grandchildren.
            string elementChildIndent = CompactFormatter.GetTreePrefix(parentIndent, isLast);

            // Show tests summary if available
            if (child.Results?.Count > 0)
            {
                int passCount = child.Results.Count(r => r.Results == eResult.Ok);
                int msgCount = child.Results.Count(r => r.Results == eResult.Message);
                int warnCount = child.Results.Count(r => r.Results == eResult.Warning);
                int errorCount = child.Results.Count(r => r.Results == eResult.Error);
                int criticalCount = child.Results.Count(r => r.Results == eResult.Critical);
                // totalTests sums only these five kinds. A non-empty Results can still give zero,
                // hence the second check.
                int totalTests = passCount + msgCount + warnCount + errorCount + criticalCount;

                if (totalTests > 0)
                {
                    List<string> summaryParts = new List<string>();
                    if (passCount > 0) summaryParts.Add($"{passCount} pass");
                    if (msgCount > 0) summaryParts.Add($"{msgCount} message");
                    if (warnCount > 0) summaryParts.Add($"{warnCount} warning");
                    if (errorCount > 0) summaryParts.Add($"{errorCount} error");
                    if (criticalCount > 0) summaryParts.Add($"{criticalCount} critical");

                    // The symbol follows the worst severity present: critical, then error,
                    // warning, message, pass. With 2 Ok and 1 Warning the line reads "⚠ 3 tests. 2
                    // pass. 1 warning."
                    string summarySymbol = criticalCount > 0 ? "✗✗" :
                                          errorCount > 0 ? "✗" :
                                          warnCount > 0 ? "⚠" : (msgCount > 0 ? "ℹ" : "✓");

                    // Check if tests subsection will have content
                    bool hasFailures = warnCount > 0 || errorCount > 0 || criticalCount > 0;
                    // hasElements and hasValue decide whether more blocks follow the tests block,
                    // and so whether a "¦" spacer is drawn after it.
                    bool hasElements = child.Elements?.Count > 0;
                    bool hasValue = child is ValueElement val && !string.IsNullOrEmpty(val.Value);

                    string testsMarker = (hasFailures && !showPassingTests) || hasElements || hasValue ? "+-" : "+-";

                    returnMessage.AppendLine($"{elementChildIndent}{testsMarker} {summarySymbol} {totalTests} test{(totalTests == 1 ? "" : "s")}. {string.Join(". ", summaryParts)}.");

                    // Show failure details
                    if (!showPassingTests && hasFailures)
                    {
                        returnMessage.AppendLine($"{elementChildIndent}¦");
                        List<Result> failedResults = child.Results
                            .Where(r => r.Results == eResult.Warning ||
                                       r.Results == eResult.Error ||
                                       r.Results == eResult.Critical)
                            .ToList();

                        string issuesMarker = hasElements || hasValue ? "+-" : "+-";
                        returnMessage.AppendLine($"{elementChildIndent}{issuesMarker} Issues ({failedResults.Count}):");
                        // The issues block is treated as the last branch when neither a value nor
                        // child elements follow it.
                        string resultIndent = CompactFormatter.GetTreePrefix(elementChildIndent, !(hasElements || hasValue));

                        for (int i = 0; i < failedResults.Count; i++)
                        {
                            Result result = failedResults[i];
                            bool resIsLast = (i == failedResults.Count - 1);
                            string resMarker = resIsLast ? "+-" : "+-";

                            string symbol = result.Results switch
                            {
                                eResult.Critical => "✗✗",
                                eResult.Error => "✗",
                                _ => "⚠"
                            };

                            // The severity text is the enum member's name, such as "Error".
                            string severity = result.Results.ToString();

                            returnMessage.AppendLine($"{resultIndent}{resMarker} {symbol} [{severity}] {result.Test}");

                            if (!string.IsNullOrEmpty(result.Message))
                            {
                                string msgIndent = CompactFormatter.GetTreePrefix(resultIndent, resIsLast);
                                returnMessage.AppendLine($"{msgIndent}   {result.Message}");
                            }
                        }
                    }

                    // Add tests separator if there's anything after
                    if (hasElements || hasValue)
                    {
                        returnMessage.AppendLine($"{elementChildIndent}¦");
                    }
                }
            }

            // Show value if present
            if (child is ValueElement valueElem && !string.IsNullOrEmpty(valueElem.Value))
            {
                string valueMarker = child.Elements?.Count > 0 ? "+-" : "+-";
                // Values longer than 100 characters are cut. A 250-character value shows its first
                // 100 characters plus "... (250 chars)", while a value of exactly 100 is shown
                // whole.
                string displayValue = valueElem.Value.Length > 100
                    ? valueElem.Value.Substring(0, 100) + $"... ({valueElem.Value.Length} chars)"
                    : valueElem.Value;
                returnMessage.AppendLine($"{elementChildIndent}{valueMarker} Value: \"{displayValue}\"");

                if (child.Elements?.Count > 0)
                {
                    returnMessage.AppendLine($"{elementChildIndent}¦");
                }
            }

            // Recursively add child elements
            if (child.Elements?.Count > 0)
            {
                // Grandchildren recurse through this same method with a deeper indent, so nesting
                // depth is limited only by the tree.
                returnMessage.AppendLine($"{elementChildIndent}+- Elements ({child.Elements.Count}):");
                string nestedIndent = CompactFormatter.GetTreePrefix(elementChildIndent, true);

                for (int i = 0; i < child.Elements.Count; i++)
                {
                    Element grandChild = child.Elements[i];
                    bool isLastGrandChild = (i == child.Elements.Count - 1);
                    returnMessage.Append(FormatChildElement(grandChild, nestedIndent, showPassingTests, isLastGrandChild));

                    // Only add separator between siblings, not after the last one
                    if (!isLastGrandChild)
                    {
                        returnMessage.AppendLine(nestedIndent + "¦");
                    }
                }
            }

            return returnMessage.ToString();
        }

        /// <summary>
        /// Formats element header with level indentation
        /// </summary>
        protected virtual string FormatElementHeader(int indentLevel)
        {
            // The header uses OverallResultThisOnly. Child lines use OverallResult, so the top
            // line ignores descendants while child lines include theirs.
            string indent = CompactFormatter.GetIndent(indentLevel);
            string resultSymbol = OverallResultThisOnly switch
            {
                eOverallResult.Pass => "✓",
                eOverallResult.Fail => "✗",
                eOverallResult.Warning => "⚠",
                _ => ""
            };

            return $"{indent}{resultSymbol} [{OverallResultThisOnly}] {Title}";
        }

        /// <summary>
        /// Formats a single test result
        /// </summary>
        protected virtual string FormatTestResult(string parentIndent, Result result, bool isLast)
        {
            // Both branches give "+-". isLast affects only the indent used for the message line.
            string marker = isLast ? "+-" : "+-";

            string symbol = result.Results switch
            {
                eResult.Ok => "✓",
                eResult.Message => "ℹ",
                eResult.Warning => "⚠",
                eResult.Error => "✗",
                eResult.Critical => "✗✗",
                _ => ""
            };

            string severity = result.Results.ToString();

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine($"{parentIndent}{marker} {symbol} [{severity}] {result.Test}");

            // The message goes on its own indented line under the result, and nothing is added
            // when it is empty.
            if (!string.IsNullOrEmpty(result.Message))
            {
                string detailIndent = CompactFormatter.GetTreePrefix(parentIndent, isLast);
                sb.AppendLine($"{detailIndent}   {result.Message}");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Formats test results summary
        /// </summary>
        protected virtual string FormatTestSummary(int indentLevel)
        {
            string indent = CompactFormatter.GetIndent(indentLevel);
            // Each count falls back to 0 when Results is null, so this method does not throw on a
            // null list.
            int passCount = Results?.Count(r => r.Results == eResult.Ok) ?? 0;
            int msgCount = Results?.Count(r => r.Results == eResult.Message) ?? 0;
            int warnCount = Results?.Count(r => r.Results == eResult.Warning) ?? 0;
            int errorCount = Results?.Count(r => r.Results == eResult.Error) ?? 0;
            int criticalCount = Results?.Count(r => r.Results == eResult.Critical) ?? 0;
            int totalTests = passCount + msgCount + warnCount + errorCount + criticalCount;

            if (totalTests == 0)
            {
                // Shown when Results is null or contains none of the five counted kinds.
                return indent + "+- No tests performed";
            }

            List<string> summaryParts = new List<string>();
            if (passCount > 0) summaryParts.Add($"{passCount} pass");
            if (msgCount > 0) summaryParts.Add($"{msgCount} message");
            if (warnCount > 0) summaryParts.Add($"{warnCount} warning");
            if (errorCount > 0) summaryParts.Add($"{errorCount} error");
            if (criticalCount > 0) summaryParts.Add($"{criticalCount} critical");

            string symbol = criticalCount > 0 ? "✗✗" :
                           errorCount > 0 ? "✗" :
                           warnCount > 0 ? "⚠" : (msgCount > 0 ? "ℹ" : "✓");

            // One Ok result gives "+- ✓ 1 test performed. 1 pass." The plural "s" is dropped only
            // when the total is exactly 1.
            return $"{indent}+- {symbol} {totalTests} test{(totalTests == 1 ? "" : "s")} performed. {string.Join(". ", summaryParts)}.";
        }

        /// <summary>
        /// Only direct child XElements are turned into Elements here. Deeper levels depend on what
        /// each factory builds. RootNode must be set first, or calling Elements() on it throws.
        /// </summary>
        protected virtual void Parse()
        {
            foreach (XElement child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        protected void Refine(XElement child)
        {
            // The lookup uses LocalName, so same-named elements from different namespaces or
            // prefixes reach the same factory.
            string elementName = child.Name.LocalName;
            if (ElementRefiners.TryGetValue(elementName, out Func<XElement, string, Element>? func))
            {
                Elements.Add(func(child, Namespace));
            }
            else
            {
                // Unknown nodes are still kept as UndefinedElement, so the tree mirrors every
                // child. GetMissingMandatoryElements later skips them.
                Elements.Add(new UndefinedElement(child));
            }
        }
        #endregion METHOD

        #region HELPER_FUNCTION
        private void EnsureMandatoryElementsAreNotEmptyOrNull()
        {
            // With no mandatory entries there is nothing to check, and the children are not
            // scanned.
            if (MandatoryElements.Count == 0)
            {
                return;
            }
            // The qualified names are gathered once so each child can be tested with a single
            // Contains call.
            List<string> fq = new List<string>();
            foreach (Xml_Information info in MandatoryElements)
            {
                fq.Add(info.FullyQualifiedElementName);
            }
            foreach (Element elem in Elements)
            {
                // Matches only children whose immediate base class is exactly ValueElement. A
                // deeper subclass, or an object whose runtime type is ValueElement itself, is not
                // checked. The check is made only on direct children; descendants run their own
                // check during their Test.
                if (fq.Contains(elem.RootNode.FullyQualifiedName()) &&
                    elem.GetType().BaseType == typeof(ValueElement))
                {
                    ((ValueElement)elem).MandatoryElementCannotBeNullOrEmpty();
                }
            }
        }
        #endregion HELPER_FUNCTION
    }
}
