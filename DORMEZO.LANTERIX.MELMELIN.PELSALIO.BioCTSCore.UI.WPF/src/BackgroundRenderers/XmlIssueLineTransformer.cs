using System.Windows.Media;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Rendering;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.BackgroundRenderers
{
    /// <summary>
    /// Background renderer that applies color coding to text lines based on their issue severity level.
    /// Used in the XML viewer to highlight lines associated with validation issues.
    /// Issue line data is maintained internally and the renderer is invalidated whenever SetIssueLines()
    /// or ClearIssueLines() is called.
    /// </summary>
    /// <remarks>
    /// This class maintains a dictionary of line numbers mapped to their result.
    /// Each visible line is checked during rendering and, if it has an associated issue, is given
    /// the background color returned by ResultColorHelper.GetBackgroundColor() for that result.
    /// </remarks>
    public class XmlIssueLineTransformer(TextEditor editor) : LineBackgroundRendererBase(editor)
    {
        /// <summary>
        /// Keys are 1-based document line numbers, matching DocumentLine.LineNumber.
        /// </summary>
        private Dictionary<int, eOverallResult> _issueLines = [];

        /// <summary>
        /// Clears all issue line data and notifies the editor to re-render.
        /// </summary>
        /// <remarks>
        /// Called when switching to a different test result or clearing the XML content.
        /// </remarks>
        public void ClearIssueLines()
        {
            _issueLines.Clear();
            InvalidateView();
        }

        /// <summary>
        /// Assigns the issue lines dictionary to this renderer and notifies the editor to re-render.
        /// </summary>
        /// <param name="issueLines">
        /// Dictionary mapping line numbers to their eOverallResult.
        /// If null, an empty dictionary is used to clear all issue highlighting.
        /// </param>
        /// <remarks>
        /// The dictionary ownership transfers to this renderer.
        /// </remarks>
        public void SetIssueLines(Dictionary<int, eOverallResult> issueLines)
        {
            // The caller's dictionary is kept as is rather than copied, so changing it afterwards
            // changes the highlighting on the next redraw.
            _issueLines = issueLines ?? [];
            // Redraws right away so the new highlighting shows without waiting for some other
            // change to the view.
            InvalidateView();
        }

        /// <summary>
        /// Draws background colors for lines that have associated validation issues.
        /// Called during TextView rendering to apply appropriate severity-based coloring.
        /// </summary>
        /// <param name="textView">
        /// The TextView currently being rendered. Must not be null.
        /// </param>
        /// <param name="drawingContext">
        /// The DrawingContext used for rendering visual elements. Must not be null.
        /// </param>
        /// <remarks>
        /// For each visible line in the TextView, checks if the line number exists in
        /// the _issueLines dictionary and draws a colored background using the color
        /// determined by ResultColorHelper.GetBackgroundColor() based on the issue's result type.
        /// </remarks>
        protected override void DrawLines(TextView textView, DrawingContext drawingContext)
        {
            if (textView == null) throw new ArgumentNullException(nameof(textView));
            if (drawingContext == null) throw new ArgumentNullException(nameof(drawingContext));
            foreach (var line in textView.VisualLines)
            {
                // Only the first document line of each visual line is checked, so a visual line
                // that folds or wraps several document lines takes its colour from its first line.
                var lineNumber = line.FirstDocumentLine.LineNumber;
                // A result with no background colour returns null and that line is left undrawn.
                if (_issueLines.TryGetValue(lineNumber, out var overallResult) &&
                    ResultColorHelper.GetBackgroundColor(overallResult) is { } color)
                {
                    DrawLineBackground(drawingContext, line, textView, color);
                }
            }
        }

        /// <summary>
        /// Handles document changes in the parent editor by clearing stale issue data.
        /// </summary>
        /// <remarks>
        /// Called when the editor's Document property is replaced (e.g., loading a new XML file).
        /// Prevents line number mismatches that would result from attempting to map issue lines
        /// from one file to another with different structure.
        /// </remarks>
        protected override void OnDocumentChanged()
        {
            // This is not followed by an invalidate here, because replacing the document already
            // redraws the view.
            _issueLines.Clear();
        }
    }
}
