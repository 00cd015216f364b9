/*
 * Highlights one document line with a semi-transparent yellow band across the full width of the
 * text view. SetHighlightedLine stores a 1-based line number and ClearHighlight sets it back to
 * zero, and each then asks the view to redraw its background layer. DrawLines, which the base
 * class's Draw calls, paints only when the stored number is within the document's line count.
 */
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Rendering;
using System;
using System.Windows;
using System.Windows.Media;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.BackgroundRenderers
{
    public class HighlightCurrentLineBackgroundRenderer : LineBackgroundRendererBase
    {
        #region Fields

        /// <summary>
        /// 1-based line number to highlight, where 0 means no highlight.
        /// </summary>
        private int _lineNumber;

        #endregion

        #region Constructors

        public HighlightCurrentLineBackgroundRenderer(TextEditor editor) : base(editor ?? throw new ArgumentNullException(nameof(editor)))
        {
        }

        #endregion

        #region Public Methods

        public void ClearHighlight()
        {
            _lineNumber = 0;
            InvalidateView();
        }

        public void SetHighlightedLine(int lineNumber)
        {
            _lineNumber = lineNumber;
            InvalidateView();
        }

        #endregion

        #region Overrides

        protected override void DrawLines(TextView textView, DrawingContext drawingContext)
        {
            if (Editor?.Document == null)
            {
                return;
            }

            // Out-of-range values are skipped, for example 0 after ClearHighlight, or 12 when the
            // document has 10 lines, so GetLineByNumber only gets a valid number.
            if (_lineNumber <= 0 || _lineNumber > Editor.Document.LineCount)
            {
                return;
            }

            var documentLine = Editor.Document.GetLineByNumber(_lineNumber);
            var segment = new ICSharpCode.AvalonEdit.Document.TextSegment
            {
                StartOffset = documentLine.Offset,
                Length = documentLine.Length
            };

            // An alpha of 80 out of 255 gives about 31% opacity, so the text under the band stays
            // readable.
            var highlightBrush = new SolidColorBrush(Color.FromArgb(80, 255, 255, 0)); // Semi-transparent yellow

            // Each rectangle keeps its own top and height but is widened to the full view width,
            // so the band spans the whole row and not just the line's text.
            foreach (var rect in BackgroundGeometryBuilder.GetRectsForSegment(textView, segment))
            {
                drawingContext.DrawRectangle(
                    highlightBrush,
                    null,
                    new Rect(rect.Location, new Size(textView.ActualWidth, rect.Height)));
            }
        }

        #endregion
    }
}
