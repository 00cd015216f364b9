using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Hash;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Hash.Algorithms;
using System.Threading;
using System.Threading.Tasks;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements
{
	/// <summary>
	/// Base for a parsed top-level CTS document: holds the file and schema paths, the searcher and
	/// validator, and builds the plain-text, HTML and compact reports from the whole element tree.
	/// </summary>
	public abstract class RootElement : Element
	{
		/// <summary>
		/// The specified namespace contained in a standard CTS file.
		/// </summary>
		protected string _specifiedNamespace;

		/// <summary>
		/// The xml searcher - provides method relating to searching an XML document using LINQ
		/// </summary>
		protected Xml_Searcher _xmlSearcher;

		/// <summary>
		/// The xml validator - provides method related to documents based on a xml schema (xsd file)
		/// </summary>
		protected Xml_Validator _xmlValidator;

		/// <summary>
		/// The file path to a xml file
		/// </summary>
		protected new string xmlFilePath;

		/// <summary>
		/// The xsd file path (XML Schema Definition)
		/// </summary>
		protected string xsdFilePath;

		/// <summary>
		/// Parse the elements in this instance.
		/// </summary>
		protected abstract override void Parse();

		/// <summary>
		/// Gets or sets the sha512 hash for start, of the file passed to this instance, file under test.
		/// </summary>
		/// <value>
		/// The sha512 hash of the file under test.
		/// </value>
		public string FileUnderTest_SHA2_512_Hash
		{
			get
			{
				// A new hasher is made on every read, so the hash always reflects the file as it
				// is on disk now, not when it was parsed.
				Sha2_512 hash = new();
				// A missing or moved file yields a fixed message instead of an exception, so
				// report building never fails on the hash line.
				if (File.Exists(xmlFilePath))
				{
					hash.ComputeFile(xmlFilePath);
					return hash.HashSummary;
				}
				return "Unable to compute Hash Algorithm";
			}

			// Writes are ignored; the value is always recomputed from the file, so assigning it
			// has no effect.
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the sha512 hash for of the file passed to this instance, as the file under test schema file (xsd).
		/// </summary>
		/// <value>
		/// The sha512 hash of the file under test schema file (xsd).
		/// </value>
		public string SchemaFileUsed_SHA2_512_Hash
		{
			get
			{
				// Same rule as the file-under-test hash: recomputed on each read from the current
				// schema file.
				Sha2_512 hash = new();
				if (File.Exists(xsdFilePath))
				{
					hash.ComputeFile(xsdFilePath);
					return hash.HashSummary;
				}
				return "Unable to compute Hash Algorithm";
			}
			// Writes are ignored; the value is always recomputed from the schema file.
			set
			{
			}
		}

		/// <summary>
		/// Generates a test summary with statistics about the test results.
		/// </summary>
		/// <returns>
		/// A string containing the test summary.
		/// </returns>
		/// <remarks>
		/// This method analyzes the test results and generates a summary including:
		/// - Overall result and pass/message/warning/error/critical counts
		/// - Most common types of issues found, when there are any
		/// - Element coverage
		/// </remarks>
		public string GetTestSummary()
		{
			// The searcher and validator are only set once a file has been loaded, and Reset
			// clears them, so this guards against summarising an empty or reset instance.
			if (!CanProcess())
			{
				return "Unable to generate test summary - file not processed.";
			}

			var summary = new StringBuilder();

			// Header
			summary.AppendLine(StringMarkup.SectionBreak);
			summary.AppendLine("TEST RESULTS SUMMARY");
			summary.AppendLine(StringMarkup.SectionBreak);
			summary.AppendLine();

			// Overall Result
			summary.AppendLine($"Overall Result: {OverallResult}");
			summary.AppendLine();

			// Result counts
			int passCount = TotalResults(Library.Enumerations.eResult.Ok);
			int messageCount = TotalResults(Library.Enumerations.eResult.Message);
			int warningCount = TotalResults(Library.Enumerations.eResult.Warning);
			int errorCount = TotalResults(Library.Enumerations.eResult.Error);
			int criticalCount = TotalResults(Library.Enumerations.eResult.Critical);
			// The total is the sum of the five categories only, so each percentage below is a
			// share of these and the five add up to about 100. Example: 90 pass, 5 warning, 5
			// error gives 90.0, 5.0 and 5.0 percent.
			int totalResults = passCount + messageCount + warningCount + errorCount + criticalCount;

			// Result distribution
			summary.AppendLine("Result Distribution:");
			// The ",6" and ",5:F1" formats right-align counts and percentages into fixed columns;
			// counts past six digits push the column out.
			summary.AppendLine($"  Pass:     {passCount,6} ({GetPercentage(passCount, totalResults),5:F1}%)");
			summary.AppendLine($"  Message:  {messageCount,6} ({GetPercentage(messageCount, totalResults),5:F1}%)");
			summary.AppendLine($"  Warning:  {warningCount,6} ({GetPercentage(warningCount, totalResults),5:F1}%)");
			summary.AppendLine($"  Error:    {errorCount,6} ({GetPercentage(errorCount, totalResults),5:F1}%)");
			summary.AppendLine($"  Critical: {criticalCount,6} ({GetPercentage(criticalCount, totalResults),5:F1}%)");
			summary.AppendLine($"  Total:    {totalResults,6}");
			summary.AppendLine();

			// Issue analysis
			if (errorCount > 0 || criticalCount > 0 || warningCount > 0)
			{
				summary.AppendLine(StringMarkup.SectionBreak);
				summary.AppendLine("ISSUE ANALYSIS");
				summary.AppendLine(StringMarkup.SectionBreak);
				summary.AppendLine();

				var issuesByElement = AnalyzeIssuesByElement();
				var issuesByTest = AnalyzeIssuesByTest();
				var issuesByLevel = AnalyzeIssuesByLevel();

				summary.AppendLine("Top 10 Elements with Issues:");
				// Elements are grouped by name, so all elements sharing a name add into one line.
				// Ties in count keep the dictionary's enumeration order.
				foreach (var issue in issuesByElement.OrderByDescending(kvp => kvp.Value).Take(10))
				{
					summary.AppendLine($"  {issue.Value,4} issue(s) - {issue.Key}");
					summary.AppendLine();
				}
				summary.AppendLine();

				summary.AppendLine("Top 10 Most Common Test Issues:");
				foreach (var issue in issuesByTest.OrderByDescending(kvp => kvp.Value).Take(10))
				{
					summary.AppendLine($"  {issue.Value,4} issue(s) - {issue.Key}");
					summary.AppendLine();
				}
				summary.AppendLine();

				summary.AppendLine("Issues by Test Level:");
				// There is no cap here, because the number of levels is bounded by the
				// enumeration.
				foreach (var issue in issuesByLevel.OrderByDescending(kvp => kvp.Value))
				{
					summary.AppendLine($"  {issue.Value,4} issue(s) - {issue.Key}");
					summary.AppendLine();
				}
				summary.AppendLine();
			}

			// Element statistics
			summary.AppendLine(StringMarkup.SectionBreak);
			summary.AppendLine("ELEMENT COVERAGE");
			summary.AppendLine(StringMarkup.SectionBreak);
			summary.AppendLine();
			var elementStats = GetElementStatistics();
			int totalElements = elementStats.totalElements;
			int elementsWithIssues = elementStats.elementsWithIssues;
			int elementsPassed = elementStats.elementsPassed;
			int elementsNotTested = elementStats.elementsNotTested;
			// Tested means an element has at least one result of its own; the tree root counts as
			// an element too.
			int elementsTested = totalElements - elementsNotTested;
			summary.AppendLine($"Total Elements:        {totalElements}");
			summary.AppendLine($"Elements Tested:       {elementsTested}");
			summary.AppendLine($"Elements Not Tested:   {elementsNotTested}");
			summary.AppendLine($"Elements with Issues:  {elementsWithIssues}");
			summary.AppendLine($"Elements Passed:       {elementsPassed}");
			// Guards the pass rate against a zero denominator, so an all-untested tree shows N/A
			// rather than 0%.
			if (elementsTested > 0)
			{
				summary.AppendLine($"Pass Rate:             {GetPercentage(elementsPassed, elementsTested):F1}% (of tested elements)");
			}
			else
			{
				summary.AppendLine("Pass Rate:             N/A (no elements tested)");
			}
			summary.AppendLine();

			summary.AppendLine(StringMarkup.SectionBreak);
			return summary.ToString();
		}

		/// <summary>
		/// Generates a test summary with statistics about the test results on a background task.
		/// </summary>
		/// <param name="cancellationToken">Token used to cancel the operation.</param>
		/// <returns>
		/// A string containing the test summary.
		/// </returns>
		public async Task<string> GetTestSummaryAsync(CancellationToken cancellationToken = default)
		{
			return await Task.Run(() =>
			{
				// Checked once at the start; after this, the summary runs to completion and cannot
				// be stopped.
				cancellationToken.ThrowIfCancellationRequested();
				return GetTestSummary();
			}, cancellationToken).ConfigureAwait(false);
		}

		/// <summary>
		/// Makes the report for the system log.
		/// </summary>
		/// <param name="filePath">The file path.</param>
		/// <param name="logFilePath">The log file path.</param>
		/// <returns>A Report object containing the report data</returns>
		public Report MakeReport(string filePath, string logFilePath)
		{
			int passCount = 0;
			int messageCount = 0;
			int warningCount = 0;
			int errorCount = 0;
			int criticalCount = 0;

			// Without a root node every count stays zero, so the report still builds for an
			// unparsed file.
			if (RootNode != null)
			{
				passCount += TotalResults(Library.Enumerations.eResult.Ok);
				messageCount += TotalResults(Library.Enumerations.eResult.Message);
				warningCount += TotalResults(Library.Enumerations.eResult.Warning);
				errorCount += TotalResults(Library.Enumerations.eResult.Error);
				criticalCount += TotalResults(Library.Enumerations.eResult.Critical);
			}

			return new Report(filePath, OverallResult, passCount, messageCount, warningCount, errorCount, criticalCount, logFilePath);
		}

		/// <summary>
		/// Resets this instance.
		/// </summary>
		public void Reset()
		{
			// After this, CanProcess is false, so every report method returns its "not processed"
			// output until a new file is parsed.
			Results.Clear(); // Reset all cumulative results.

			// Reset all child elements in this instance.
			Elements.Clear();

			//  Reset the validator and searcher from this instance.
			_xmlValidator = null;
			_xmlSearcher = null;
		}

		/// <summary>
		/// Converts the result of the parsed file to an HTML string.
		/// </summary>
		/// <returns>String containing the parsed file in a HTML format</returns>
		public override string ToHtml()
		{
			// Only this element's own passes are counted here; child results go to the generator
			// through Elements.
			var okResultCount = TotalResultsThisOnly(Library.Enumerations.eResult.Ok);

			return XmlReportGenerator.GenerateXmlReport(xmlFilePath, Results, Elements, okResultCount);
		}

		/// <summary>
		/// Returns a <see cref="string" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="string" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// An unprocessed instance gives an empty string, not an error message, unlike
			// GetTestSummary and the compact form.
			if (!CanProcess())
			{
				return string.Empty;
			}

			var result = new StringBuilder();

			result.AppendLine(StringMarkup.SectionBreak);
			result.AppendLine("General CTS Information:");

			result.AppendLine("File Under Test: ");
			result.AppendLine(xmlFilePath);
			result.AppendLine();

			result.AppendLine("File Under Test SHA2 512 Hash Value:");
			result.AppendLine(FileUnderTest_SHA2_512_Hash);
			result.AppendLine();

			result.AppendLine("Schema File Used for Testing: ");
			result.AppendLine(xsdFilePath);
			result.AppendLine();

			result.AppendLine("Schema File Used for Testing SHA2 512 Hash Value:");
			result.AppendLine(SchemaFileUsed_SHA2_512_Hash);
			result.AppendLine();
			
			result.AppendLine(StringMarkup.SectionBreak);
			result.AppendLine(Title);
			result.AppendLine();

			result.AppendLine(StringMarkup.SectionBreak);
			result.AppendLine("Start of " + DataFormatNodeName);
			result.AppendLine(StringMarkup.SectionBreak);
			result.AppendLine();

			result.AppendLine(Hierarchy);
			result.AppendLine();

			result.AppendLine(PrintResults());

			foreach (Element element in Elements)
			{
				result.AppendLine(element.ToString());
			}

			result.AppendLine(StringMarkup.SectionBreak);
			result.AppendLine("End of " + DataFormatNodeName);
			result.AppendLine(StringMarkup.SectionBreak);

			return result.ToString();
		}

		/// <summary>
		/// Returns a <see cref="string" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="string" /> that represents this instance.
		/// </returns>
		public async Task<string> ToStringAsync(IProgress<int> progress = null, CancellationToken cancellationToken = default)
		{
			// Unlike ToString, this version inserts the test summary before the detailed results.
			// The progress values 10 to 100 are fixed checkpoints, not measured work.
			return await Task.Run(() =>
			{
				if (!CanProcess())
				{
					return string.Empty;
				}

				var result = new StringBuilder();

				cancellationToken.ThrowIfCancellationRequested();
				progress?.Report(10);

				result.AppendLine(StringMarkup.SectionBreak);
				result.AppendLine("General CTS Information:");

				result.AppendLine("File Under Test: ");
				result.AppendLine(xmlFilePath);
				result.AppendLine();

				result.AppendLine("File Under Test SHA2 512 Hash Value:");
				result.AppendLine(FileUnderTest_SHA2_512_Hash);
				result.AppendLine();

				result.AppendLine("Schema File Used for Testing: ");
				result.AppendLine(xsdFilePath);
				result.AppendLine();

				result.AppendLine("Schema File Used for Testing SHA2 512 Hash Value:");
				result.AppendLine(SchemaFileUsed_SHA2_512_Hash);
				result.AppendLine();

				result.AppendLine(StringMarkup.SectionBreak);

				cancellationToken.ThrowIfCancellationRequested();
				progress?.Report(30);

				// Add test summary before detailed results
				result.AppendLine();
				// The summary checks CanProcess again on its own; it already passed above, so it
				// never returns the "not processed" text here.
				result.AppendLine(GetTestSummary());
				result.AppendLine();

				cancellationToken.ThrowIfCancellationRequested();
				progress?.Report(50);

				result.AppendLine(Title);
				result.AppendLine();

				result.AppendLine(StringMarkup.SectionBreak);
				result.AppendLine("Start of " + DataFormatNodeName);
				result.AppendLine(StringMarkup.SectionBreak);
				result.AppendLine();

				result.AppendLine(Hierarchy);
				result.AppendLine();

				result.AppendLine(PrintResults());

				cancellationToken.ThrowIfCancellationRequested();
				progress?.Report(70);

				foreach (Element element in Elements)
				{
					result.AppendLine(element.ToString());
				}

				cancellationToken.ThrowIfCancellationRequested();
				progress?.Report(90);

				result.AppendLine(StringMarkup.SectionBreak);
				result.AppendLine("End of " + DataFormatNodeName);
				result.AppendLine(StringMarkup.SectionBreak);

				progress?.Report(100);
				return result.ToString();
			}, cancellationToken).ConfigureAwait(false);
		}

		/// <summary>
		/// Returns a string that represents this Root Element instance in compact format
		/// </summary>
		public override async Task<string> ToStringCompactAsync(bool showPassingTests = false, IProgress<int> progress = null, CancellationToken cancellationToken = default)
		{
			// Runs on a worker thread, so the blocking .Result on the base call below does not
			// hold up the caller's thread.
			return await Task.Run(async () =>
			{
				if (!CanProcess())
				{
					return "Unable to generate output - file not processed.";
				}

				var sb = new StringBuilder();

				cancellationToken.ThrowIfCancellationRequested();
				progress?.Report(5);

				// Header with file info
				sb.AppendLine("═══════════════════════════════════════════════════════════");
				sb.AppendLine($"FILE: {xmlFilePath}");
				sb.AppendLine($"Hash: {FileUnderTest_SHA2_512_Hash}");
				sb.AppendLine($"Schema: {xsdFilePath}");
				sb.AppendLine($"Overall: {OverallResult}");
				sb.AppendLine("═══════════════════════════════════════════════════════════");
				sb.AppendLine();

				cancellationToken.ThrowIfCancellationRequested();
				progress?.Report(10);

				// Test Summary
				sb.AppendLine(await GetTestSummaryAsync(cancellationToken).ConfigureAwait(false));

				int passCount = TotalResults(Library.Enumerations.eResult.Ok);
				int messageCount = TotalResults(Library.Enumerations.eResult.Message);
				int warningCount = TotalResults(Library.Enumerations.eResult.Warning);
				int errorCount = TotalResults(Library.Enumerations.eResult.Error);
				int criticalCount = TotalResults(Library.Enumerations.eResult.Critical);

				// Result counts
				sb.AppendLine(CompactFormatter.ResultSummary("", passCount, messageCount, warningCount, errorCount, criticalCount));
				sb.AppendLine();

				cancellationToken.ThrowIfCancellationRequested();
				progress?.Report(20);

				// Element results
				sb.Append(base.ToStringCompactAsync(showPassingTests, progress, cancellationToken).Result);

				progress?.Report(100);

				return sb.ToString();
			}, cancellationToken).ConfigureAwait(false);
		}

		/// <summary>
		/// Determines whether the XML file and the schema decleration exists.
		/// </summary>
		protected bool CanProcess()
		{
			// Both must be set; either one alone counts as not processed.
			return _xmlSearcher != null && _xmlValidator != null;
		}

		/// <summary>
		/// Determines the prefix.
		/// </summary>
		/// <param name="root">The root.</param>
		protected void DeterminePrefix(XElement root)
		{
			_specifiedNamespace = string.Empty;

			// Any root with a local name, which is every parsed element, gets a prefix and a
			// trailing colon. With an empty prefix this yields just ":".
			if (root.Name.LocalName != string.Empty)
			{
				_specifiedNamespace = root.Prefix() + ":";
			}
		}

		/// <summary>
		/// Determines whether this instance is well-formed.
		/// </summary>
		protected Result IsWellFormed()
		{
			// A malformed document is an ERROR at the STRUCTURE level, not CRITICAL.
			eResult result = _xmlValidator.IsWellFormed() ? eResult.Ok : eResult.Error;

			return new Result(eLevel.Parse, "Is XML File Well Formed?", result, "");
		}

		/// <summary>
		/// Calculates the percentage of a value relative to the total, handling division by zero.
		/// </summary>
		/// <param name="value">The value to calculate the percentage for</param>
		/// <param name="total">The total value</param>
		/// <returns>The percentage as a double, or 0 if total is 0</returns>
		private static double GetPercentage(int value, int total)
		{
			// A zero or negative total gives 0 rather than dividing by zero. Example: 3 of 12
			// gives 25.0.
			if (total <= 0)
				return 0.0;
			
			// Multiplying by 100.0 forces floating-point division; integer division would truncate
			// 1 of 3 to 0.
			return (value * 100.0) / total;
		}

		/// <summary>
		/// Summarizes the distribution of issues (errors, warnings, critical failures) by element across the entire element tree.
		/// Traverses all elements and their children, aggregating issue counts per element name.
		/// </summary>
		/// <returns>
		/// A dictionary mapping element names to their respective issue counts.
		/// </returns>
		private Dictionary<string, int> AnalyzeIssuesByElement()
		{
			var issuesByElement = new Dictionary<string, int>();

			void AnalyzeElement(Element element)
			{
				if (element == null)
					return;

				// Count issues for this element
				int issueCount = element.Results?.Count(r =>
					r.Results == eResult.Error ||
					r.Results == eResult.Critical ||
					r.Results == eResult.Warning) ?? 0;

				if (issueCount > 0)
				{
					// Counts for elements with the same name are merged under one key.
					string name = element.GetRootName() ?? "Unknown";
					if (issuesByElement.ContainsKey(name))
						issuesByElement[name] += issueCount;
					else
						issuesByElement[name] = issueCount;
				}

				// Recursively analyze child elements
				if (element.Elements != null)
				{
					foreach (var child in element.Elements)
					{
						AnalyzeElement(child);
					}
				}
			}

			// Start analysis from the root element
			AnalyzeElement(this);
			return issuesByElement;
		}

		/// <summary>
		/// Counts the issues (errors, warnings, critical failures) by test level.
		/// </summary>
		/// <returns>A dictionary with test levels as keys and issue counts as values</returns>
		private Dictionary<eLevel, int> AnalyzeIssuesByLevel()
		{
			// Each qualifying result adds one to its level. The same filter as the element
			// analysis keeps the two sections consistent.
			var issuesByLevel = new Dictionary<eLevel, int>();

			void AnalyzeElement(Element element)
			{
				if (element == null) return;

				// Count issues for each level
				if (element.Results != null)
				{
					foreach (var result in element.Results.Where(r =>
						r.Results == eResult.Error ||
						r.Results == eResult.Critical ||
						r.Results == eResult.Warning))
					{
                        if(issuesByLevel.TryGetValue(result.Level, out var resultCount))
						{
						    issuesByLevel[result.Level] = ++resultCount;
						}
						else
						{
						    issuesByLevel[result.Level] = 1;
						}
					}
				}

				// Recursively analyze child elements
				if (element.Elements != null)
				{
					foreach (var child in element.Elements)
					{
						AnalyzeElement(child);
					}
				}
			}

			// Start analysis from the root element
			AnalyzeElement(this);
			return issuesByLevel;
		}

		/// <summary>
		/// Analyzes the test results to identify the most common types of issues.
		/// </summary>
		/// <returns>
		/// A dictionary mapping issue types to their frequencies.
		/// </returns>
		private Dictionary<string, int> AnalyzeIssuesByTest()
		{
			var issuesByTest = new Dictionary<string, int>();

			void AnalyzeElement(Element element)
			{
				if (element == null) return;

				// Count issues for each test
				if (element.Results != null)
				{
					foreach (var result in element.Results.Where(r =>
						r.Results == eResult.Error ||
						r.Results == eResult.Critical ||
						r.Results == eResult.Warning))
					{
						// Results with no test text are pooled under a single placeholder key.
						var test = result.Test ?? "Unknown Test";
						if (issuesByTest.TryGetValue(test, out var testCount))
						{
						    issuesByTest[test] = ++testCount;
						}
						else
						{
						    issuesByTest[test] = 1;
						}
					}
				}

				// Recursively analyze child elements
				if (element.Elements != null)
				{
					foreach (var child in element.Elements)
					{
						AnalyzeElement(child);
					}
				}
			}

			// Start analysis from the root element
			AnalyzeElement(this);
			return issuesByTest;
		}

		/// <summary>
		/// Gets statistics about elements in the tree
		/// </summary>
		/// <returns>A tuple containing (total elements, elements with issues, elements passed, elements not tested)</returns>
		private (int totalElements, int elementsWithIssues, int elementsPassed, int elementsNotTested) GetElementStatistics()
		{
			int totalElements = 0;
			int elementsWithIssues = 0;
			int elementsPassed = 0;
			int elementsNotTested = 0;

			void CountElements(Element element)
			{
				if (element == null)
					return;

				totalElements++;

				// An element with no results of its own is not tested, but its children are still
				// visited. Without the loop here, the early return would skip whole subtrees.
				if (element.Results == null || element.Results.Count == 0)
				{
					// Not tested
					elementsNotTested++;
					if (element.Elements != null)
					{
						foreach (var child in element.Elements)
						{
							CountElements(child);
						}
					}
					return;
				}

				// An element is considered to have issues if any of its results is an error, critical failure or warning
				bool hasIssues = element.Results.Any(r =>
					r.Results == eResult.Error ||
					r.Results == eResult.Critical ||
					r.Results == eResult.Warning);

				if (hasIssues)
				{
					elementsWithIssues++;
				}
				else if (element.Results.Any(r => r.Results == eResult.Ok || r.Results == eResult.Message))
				{
					elementsPassed++;
				}

				// Process child elements
				if (element.Elements != null)
				{
					foreach (var child in element.Elements)
					{
						CountElements(child);
					}
				}
			}

			// Start counting from the root element
			CountElements(this);

			return (totalElements, elementsWithIssues, elementsPassed, elementsNotTested);
		}
	}
}
