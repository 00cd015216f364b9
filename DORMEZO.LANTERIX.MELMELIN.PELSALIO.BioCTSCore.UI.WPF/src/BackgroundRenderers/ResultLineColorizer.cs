/*
 * Finds lines of validation output that start with a tree-style marker, one of four status symbols
 * and an opening bracket, and gives them coloured backgrounds. ScanDocument walks every document
 * line and fills IssueLines with the line numbers whose symbol maps to Fail or Warning. DrawLines
 * does not read that dictionary: on each redraw it matches the visible lines again and paints each
 * matching line in a colour that ResultColorHelper picks from the symbol's name. ClearCache
 * empties the dictionary and asks for a redraw, so IssueLines changes only through ScanDocument or
 * ClearCache.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Rendering;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.BackgroundRenderers
{
    /// <summary>
    /// Background renderer that colorizes entire lines based on marker icons in validation output.
    /// Uses inheritance from LineBackgroundRendererBase to eliminate boilerplate code.
    /// </summary>
    public partial class ResultLineColorizer : LineBackgroundRendererBase
    {
        /// <summary>
        /// Maps a 1-based line number to its result, and only Fail and Warning are ever stored.
        /// </summary>
        private Dictionary<int, eOverallResult> _issueLines = new Dictionary<int, eOverallResult>();

        public ResultLineColorizer(TextEditor editor) : base(editor)
        {
        }

        public IReadOnlyDictionary<int, eOverallResult> IssueLines => _issueLines;

        /// <summary>
        /// Leading spaces or vertical box bars, then '+' followed by '-' or '─', then the symbol
        /// captured in group 1, then '['. For example "│  +─ ✗✗ [x" captures "✗✗".
        /// </summary>
        private static Regex KeywordRegexAttribute() => new Regex(@"^[\s│]*\+[-─]\s*(✗✗|✗|⚠|ℹ)\s*\[", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Built once and shared by every instance.
        /// </summary>
        private static readonly Regex KeywordRegex = KeywordRegexAttribute();

        public void ClearCache()
        {
            _issueLines.Clear();
            OnDocumentChanged();
            InvalidateView();
        }

        public void ScanDocument()
        {
            // Clearing comes first, so results from an earlier scan are gone even when there is no
            // document to scan.
            _issueLines.Clear();

            if (Editor.Document is not TextDocument doc)
            {
                return;
            }

            for (var i = 1; i <= doc.LineCount; i++)
            {
                var line = doc.GetLineByNumber(i);
                var lineText = doc.GetText(line);
                var match = KeywordRegex.Match(lineText);

                if (!match.Success)
                {
                    continue;
                }

                var keyword = match.Groups[1].Value switch
                {
                    "✗✗" => "Critical",
                    "✗" => "Error",
                    "⚠" => "Warning", 
                    "ℹ" => "Message",
                    _ => null
                };

                if (keyword == null)
                {
                    continue;
                }

                // For example "⚠" becomes "Warning" and then Warning, while "ℹ" becomes "Message"
                // and falls through to Pass, so that line is not recorded below.
                var result = keyword switch
                {
                    "Critical" => eOverallResult.Fail,
                    "Error" => eOverallResult.Fail,
                    "Warning" => eOverallResult.Warning,
                    _ => eOverallResult.Pass
                };

                if (result != eOverallResult.Pass)
                {
                    _issueLines[i] = result;
                }
            }
        }

        /// <summary>
        /// Matching each visible line again means the colours follow the current text even when
        /// ScanDocument has not been called since an edit.
        /// </summary>
        protected override void DrawLines(TextView textView, DrawingContext drawingContext)
        {
            if (textView?.Document == null)
            {
                return;
            }

            // Get visible lines and colorize based on keyword type
            foreach (var visualLine in textView.VisualLines)
            {
                // Only the first document line of each visual line is checked.
                var lineNumber = visualLine.FirstDocumentLine.LineNumber;
                var documentLine = textView.Document.GetLineByNumber(lineNumber);
                var lineText = textView.Document.GetText(documentLine);
                var match = KeywordRegex.Match(lineText);

                if (!match.Success)
                {
                    continue;
                }

                var keyword = match.Groups[1].Value switch
                {
                    "✗✗" => "Critical",
                    "✗" => "Error",
                    "⚠" => "Warning",
                    "ℹ" => "Message",
                    _ => null
                };

                if (keyword == null)
                {
                    continue;
                }

                // "Message" lines are coloured here even though ScanDocument leaves them out of
                // IssueLines.
                var backgroundColor = ResultColorHelper.GetBackgroundColorFromKeyword(keyword);
                DrawLineBackground(drawingContext, visualLine, textView, backgroundColor);
            }
        }
    }
}
