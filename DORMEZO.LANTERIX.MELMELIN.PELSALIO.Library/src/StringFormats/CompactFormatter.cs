using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats
{
	/// <summary>
	/// Formats validation results in a compact tree structure aligned with BDIF hierarchy
	/// </summary>
	public static class CompactFormatter
	{
		// Tree characters
		public const string TreeBranch = "├─ ";
		/// <summary>
		/// Each tree constant is three characters wide, so a nested prefix grows by a fixed width
		/// per level and child lines stay aligned under their parent.
		/// </summary>
		public const string TreeLast = "└─ ";
		public const string TreeVertical = "│  ";
		public const string TreeSpace = "   ";

		// Indent levels (avoid allocation on every call)
		private const string Indent1 = "  ";
		/// <summary>
		/// Levels 1 to 4 reuse these constants; level 0 and negative levels give an empty string,
		/// and level 5 and above allocate two spaces per level, so level 6 gives 12 spaces.
		/// </summary>
		private const string Indent2 = "    ";
		private const string Indent3 = "      ";
		private const string Indent4 = "        ";

		/// <summary>
		/// Formats a component header (e.g., "✓ Header [Pass] (64 bytes)")
		/// </summary>
		public static string ComponentHeader(string name, eOverallResult result, ulong length, string prefix = "")
		{
			var resultSymbol = GetResultSymbol(result);
			return $"{prefix}{resultSymbol} {name} [{result}] ({length} bytes)";
		}

		/// <summary>
		/// Formats a field with tree branch (e.g., "├─ ✓ Version: 0x01")
		/// </summary>
		public static string Field(string indent, string name, byte[] data, eOverallResult result, bool isLast = false, int maxDataLength = 32)
		{
			var resultSymbol = GetResultSymbol(result);
			var branch = isLast ? TreeLast : TreeBranch;
			var dataStr = FormatData(data, maxDataLength);

			// The symbol comes from the overall result, so a field shows only pass, fail or not
			// checked, never a warning symbol.
			return $"{indent}{branch}{resultSymbol} {name}: {dataStr}";
		}

		/// <summary>
		/// Gets indentation for hierarchy level
		/// </summary>
		public static string GetIndent(int level)
		{
			if (level < 0) return string.Empty;
			if (level >= 5) return new string(' ', level * 2);

			return level switch
			{
				1 => Indent1,
				2 => Indent2,
				3 => Indent3,
				4 => Indent4,
				_ => string.Empty
			};
		}

		/// <summary>
		/// Gets status symbol for result
		/// </summary>
		public static string GetStatusSymbol(eOverallResult result)
		{
			return result switch
			{
				eOverallResult.Pass => "✓",
				eOverallResult.Fail => "✗",
				eOverallResult.None => "○",
				_ => string.Empty
			};
		}

		/// <summary>
		/// Gets tree indent with vertical line if not last (for nesting)
		/// </summary>
		public static string GetTreePrefix(string baseIndent, bool isLast)
		{
			return baseIndent + (isLast ? TreeSpace : TreeVertical);
		}

		/// <summary>
		/// Formats a list of results showing only errors, warnings, and critical issues
		/// </summary>
		public static string IssuesOnly(string indent, List<Result> results, bool isLast = false)
		{
			if (results == null || results.Count == 0)
				return string.Empty;

			// Pass and message results are dropped, so a list with only those gives an empty
			// string rather than a header with nothing under it.
			var issues = results.Where(r => r.Results == eResult.Error || r.Results == eResult.Warning || r.Results == eResult.Critical).ToList();
			if (issues.Count == 0)
				return string.Empty;

			var sb = new StringBuilder();
			for (int i = 0; i < issues.Count; i++)
			{
				var result = issues[i];
				// Only the final issue closes the branch, and only when the caller marks this list
				// as last in its parent; otherwise the vertical line carries on below.
				sb.Append(TestResult(indent, $"{result.Test}", result.Results, result.Message, i == issues.Count - 1 && isLast));
			}

			return sb.ToString();
		}

		/// <summary>
		/// Formats result count summary (e.g., "└─ Tests: 5 pass, 2 warn (7 total)")
		/// </summary>
		public static string ResultSummary(string indent, int pass, int message, int warn, int error, int critical)
		{
			// Zero-count categories are left out of the text but still add to the total, which is
			// the sum of all five counts: 5 pass and 2 warn give "5 pass, 2 warn (7 total)".
			var total = pass + message + warn + error + critical;
			if (total == 0)
				return $"{indent}└─ No tests run";

			var parts = new List<string>();
			if (pass > 0) parts.Add($"{pass} pass");
			if (message > 0) parts.Add($"{message} msg");
			if (warn > 0) parts.Add($"{warn} warn");
			if (error > 0) parts.Add($"{error} error");
			if (critical > 0) parts.Add($"{critical} critical");

			return $"{indent}└─ Tests: {string.Join(", ", parts)} ({total} total)";
		}

		/// <summary>
		/// Formats a section header with tree branch
		/// </summary>
		public static string SectionHeader(string indent, string title, bool isLast = false)
		{
			var branch = isLast ? TreeLast : TreeBranch;
			return $"{indent}{branch}{title}";
		}

		/// <summary>
		/// Formats a test result line with status symbol and test name
		/// </summary>
		public static string TestResult(string indent, string testName, eResult result, string message = null, bool isLast = false)
		{
			var sb = new StringBuilder();
			var branch = isLast ? TreeLast : TreeBranch;
			// Critical uses two crosses so it stands apart from a plain error at the same indent.
			var symbol = result switch { eResult.Ok => "✓", eResult.Message => "ℹ", eResult.Warning => "⚠", eResult.Error => "✗", eResult.Critical => "✗✗", _ => string.Empty };

			sb.AppendLine($"{indent}{branch}{symbol} {testName}");

			if (!string.IsNullOrWhiteSpace(message))
			{
				// Message lines sit under the test line: a vertical bar continues when more
				// siblings follow, and blank space is used under the last one.
				var treePrefix = GetTreePrefix(indent, isLast);
				// Splitting on both CR and LF with empty entries removed turns a CRLF pair into
				// one break instead of a blank line.
				var lines = message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				foreach (var line in lines)
				{
					var trimmed = line.Trim();
					if (!string.IsNullOrWhiteSpace(trimmed))
					{
						// Every output line ends with a newline, so callers can join the results
						// directly.
						sb.AppendLine($"{treePrefix}   {trimmed}");
					}
				}
			}

			return sb.ToString();
		}

		private static string FormatData(byte[] data, int maxLength)
		{
			if (data == null || data.Length == 0)
				return "(empty)";

			if (data.Length > maxLength)
				return $"0x{Hex.ByteArrayToHexString(data.Take(maxLength).ToArray(), "")}... ({data.Length} bytes)";

			return $"0x{Hex.ByteArrayToHexString(data, "")}";
		}

		private static string GetResultSymbol(eOverallResult result)
		{
			return result switch
			{
				eOverallResult.Pass => "✓",
				eOverallResult.Fail => "✗",
				eOverallResult.None => "○",
				_ => string.Empty
			};
		}
	}
}
