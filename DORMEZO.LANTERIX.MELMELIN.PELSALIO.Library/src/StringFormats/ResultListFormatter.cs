using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats
{
    /// <summary>
    /// Prints a result list as a table, one block per result:
    /// <code>
    /// (X)| Test Name      | name
    ///    | Level          | L1
    ///    | Result         | Error
    ///    | Test Message   | wrapped message
    /// </code>
    /// Subclasses change how the message rows are written through AppendWrappedMessages.
    /// </summary>
    public class ResultListFormatter
    {
        protected const int RowHeaderWidth = 15;
        protected const int TestNameWidth = 80;
        protected const int TestMessageWidth = 80;
        protected const string SymbolSeparator = "|";
        protected static readonly string LineSeparator = new string('-', 3) + "+" + new string('-', RowHeaderWidth + 1) + "+" + new string('-', TestNameWidth + 1);

        protected StringBuilder Sb { get; private set; } = new StringBuilder();

        /// <summary>
        /// The results as a table. errorsOnly keeps only Error and Critical results; title, when
        /// given, heads the table; printIfEmpty writes a "(No Test Results)" line for an empty list
        /// instead of returning an empty string.
        /// </summary>
        public string PrintResults(List<Result> results, bool errorsOnly = false, string title = null, bool printIfEmpty = false)
        {
            Sb = new StringBuilder();
            var shown = (results ?? new List<Result>())
                .Where(r => !errorsOnly || r.Results == eResult.Error || r.Results == eResult.Critical)
                .ToList();

            if (shown.Count == 0 && !printIfEmpty)
            {
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(title))
            {
                Sb.AppendLine(title);
            }

            if (shown.Count == 0)
            {
                Sb.AppendLine("(No Test Results)");
                return Sb.ToString();
            }

            foreach (var res in shown)
            {
                Sb.AppendLine(LineSeparator);
                AppendRow(res.Symbol, "Test Name", res.Test);
                AppendRow(string.Empty, "Level", res.Level.ToString());
                AppendRow(string.Empty, "Result", res.Results.ToString());
                AppendWrappedMessages(res);
            }
            Sb.AppendLine(LineSeparator);

            return Sb.ToString();
        }

        /// <summary>
        /// Writes the message of res, wrapped to TestMessageWidth, under the "Test Message" label.
        /// </summary>
        protected virtual void AppendWrappedMessages(Result res)
        {
            var lines = TextWrap.WrapText(res.Message, TestMessageWidth, ' ', true);
            for (var i = 0; i < lines.Count || i == 0; i++)
            {
                AppendRow(string.Empty, i == 0 ? "Test Message" : string.Empty, i < lines.Count ? lines[i] : string.Empty);
            }
        }

        protected void AppendRow(string symbol, string label, string value)
        {
            Sb.AppendLine(string.Format(GetStringFormatter(0, 3) + SymbolSeparator + " " + GetStringFormatter(1, RowHeaderWidth) + "| " + GetStringFormatter(2, TestNameWidth, false),
                symbol, label, value));
        }

        /// <summary>
        /// A composite-format item for argument index, left-aligned in width characters, or not
        /// padded at all when pad is false (the last column).
        /// </summary>
        protected static string GetStringFormatter(int index, int width, bool pad = true)
        {
            return pad ? "{" + index + ",-" + width + "}" : "{" + index + "}";
        }
    }
}
