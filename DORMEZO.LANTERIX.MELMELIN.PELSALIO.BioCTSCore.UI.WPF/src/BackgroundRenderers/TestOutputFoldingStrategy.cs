using System.Text.RegularExpressions;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Folding;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.BackgroundRenderers
{
    /// <summary>
    ///     A folding strategy for tree-formatted test output.
    ///     Each header line starting with "+-" opens a fold that runs until the next header
    ///     at the same or a shallower indentation level, or until the end of the document.
    /// </summary>
    public partial class TestOutputFoldingStrategy
    {
        #region Fields

        // Source-generated regex used to detect fold header lines.
        private static readonly Regex FoldStartRegex = FoldStartRegexPattern();

        #endregion Fields
        #region Methods

        /// <summary>
        /// Rebuilds every fold from the current text and hands the whole set to the manager, which
        /// keeps the open or closed state of folds that still match.
        /// </summary>
        public void UpdateFoldings(FoldingManager manager, TextDocument document)
        {
            if (manager == null) throw new ArgumentNullException(nameof(manager));
            if (document == null) throw new ArgumentNullException(nameof(document));
            var newFoldings = CreateNewFoldings(document, out var firstErrorOffset);
            manager.UpdateFoldings(newFoldings, firstErrorOffset);
        }

        /// <summary>
        ///     Detects a fold start line with an optional result symbol
        /// Examples: "+- Header:", "│  +-✗✗ Result (2)"
        /// Capture group 1 is the leading whitespace/pipe to determine indentation level
        /// </summary>
#pragma warning disable SYSLIB1045 // Convert to 'GeneratedRegexAttribute'.
        private static Regex FoldStartRegexPattern() => new Regex(@"^([\s│]*)\+[-─]\s*(?:✗✗|✗|⚠|ℹ|✓)?\s*(.+?)(?:\[.+?\])?\s*(.+?)(?::|\()", RegexOptions.Compiled);
#pragma warning restore SYSLIB1045 // Convert to 'GeneratedRegexAttribute'.

        // Builds folds from the nested header lines according to their indentation
        private IEnumerable<NewFolding> CreateNewFoldings(TextDocument document, out int firstErrorOffset)
        {
            if (document == null) throw new ArgumentNullException(nameof(document));
            // Passing -1 tells the folding manager there is no error offset, so no fold is forced
            // open around a parse error.
            firstErrorOffset = -1; // We don't auto-scroll to folded content
            var newFoldings = new List<NewFolding>();
            if (document.LineCount == 0)
            {
                return newFoldings;
            }

            // Stack to track potential fold starts: (offset, indentationLevel)
            var indentationStack = new Stack<(int Offset, int Indentation)>();
            // Document lines are 1-based in AvalonEdit, so the loop runs from 1 through LineCount
            // inclusive.
            for (var lineNum = 1; lineNum <= document.LineCount; lineNum++)
            {
                var line = document.GetLineByNumber(lineNum);
                var lineText = document.GetText(line);
                var match = FoldStartRegex.Match(lineText);
                if (match.Success)
                {
                    // Capture group 1 is the leading whitespace/pipe
                    var indentation = match.Groups[1].Value.Length;

                    // Close any deeper or same-level folds on the stack (in reverse order)
                    while (indentationStack.Count > 0 && indentationStack.Peek().Indentation >= indentation)
                    {
                        // Popping every entry at the same or deeper indentation closes the
                        // siblings and their nested children before the new header opens its own
                        // fold.
                        var (foldOffset, _) = indentationStack.Pop();
                        var previousLineNumber = lineNum - 1;
                        if (previousLineNumber >= 1)
                        {
                            var prevLine = document.GetLineByNumber(previousLineNumber);
                            // The fold ends at the end of the line before the new header, not
                            // including its line break, so the new header stays visible when the
                            // fold is collapsed.
                            var endOffset = prevLine.Offset + prevLine.Length;
                            // A header directly followed by another header leaves no body, so end
                            // equals start and no empty fold is added.
                            if (endOffset > foldOffset)
                            {
                                newFoldings.Add(new NewFolding(foldOffset, endOffset) { Name = "...", DefaultClosed = false });
                            }
                        }
                    }
                    // Starting at the end of the header line keeps the header text visible when
                    // the fold is closed.
                    var startOffset = line.Offset + line.Length;
                    indentationStack.Push((startOffset, indentation));
                }
            }

            // Close remaining folds at end of document
            while (indentationStack.Count > 0)
            {
                // Folds still open at the end of the document run to the end of the last line.
                var (offset, _) = indentationStack.Pop();
                var lastLine = document.GetLineByNumber(document.LineCount);
                var endOffset = lastLine.Offset + lastLine.Length;
                if (endOffset > offset)
                {
                    newFoldings.Add(new NewFolding(offset, endOffset) { Name = "...", DefaultClosed = false });
                }
            }
            // Folds are produced in closing order, inner before outer, and the folding manager
            // expects them sorted by start offset.
            newFoldings.Sort((a, b) => a.StartOffset.CompareTo(b.StartOffset));
            return newFoldings;
        }

        #endregion Methods
    }
}
