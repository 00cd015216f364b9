using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Rendering;
using System;
using System.Windows;
using System.Windows.Media;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.BackgroundRenderers
{
    /// <summary>
    /// Abstract base class for background renderers that colorize entire lines in the editor.
    /// </summary>
    /// <remarks>
    /// This base class handles the common boilerplate for implementing IBackgroundRenderer in AvalonEdit,
    /// including document change detection, draw method scaffolding, and line background drawing utilities.
    /// Derived classes only need to implement the DrawLines method to specify what lines to colorize and how.
    /// </remarks>
    public abstract class LineBackgroundRendererBase : IBackgroundRenderer
    {
        #region Fields

        protected readonly TextEditor Editor;
        protected readonly TextView TextView;
        protected TextDocument? LastDocument;

        #endregion

        #region Constructors

        /// <summary>
        /// Registers itself with the editor's TextView on construction, so a derived renderer
        /// starts drawing as soon as it is created; the editor must already have a TextArea.
        /// </summary>
        protected LineBackgroundRendererBase(TextEditor editor)
        {
            Editor = editor ?? throw new ArgumentNullException(nameof(editor));
            if (editor.TextArea == null)
            {
                throw new InvalidOperationException("TextEditor.TextArea cannot be null");
            }
            TextView = editor.TextArea.TextView;
            // Seeds the document reference so the first Draw on the same document does not report
            // a change.
            LastDocument = TextView.Document;
            TextView.BackgroundRenderers.Add(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Fixed to the background layer so the colour sits beneath the text; InvalidateView
        /// redraws this same layer.
        /// </summary>
        public KnownLayer Layer => KnownLayer.Background;

        #endregion

        #region Overrides

        /// <summary>
        /// Runs on every render pass of the view; document-change handling happens here, lazily,
        /// rather than on a document-changed event.
        /// </summary>
        public void Draw(TextView textView, DrawingContext drawingContext)
        {
            if (textView?.Document == null)
            {
                return;
            }

            // Check if document has changed
            if (textView.Document != LastDocument)
            {
                // Derived state is reset before the new document is remembered, so an override
                // still sees the old document in LastDocument.
                OnDocumentChanged();
                LastDocument = textView.Document;
            }

            DrawLines(textView, drawingContext);
        }

        #endregion

        #region Abstract Methods

        protected abstract void DrawLines(TextView textView, DrawingContext drawingContext);

        #endregion

        #region Protected Methods

        /// <summary>
        /// Draws a background rectangle for a visual line with the specified color.
        /// </summary>
        /// <param name="drawingContext">The drawing context from the renderer.</param>
        /// <param name="visualLine">The visual line to draw.</param>
        /// <param name="textView">The text view instance.</param>
        /// <param name="backgroundColor">The background color to draw.</param>
        protected static void DrawLineBackground(DrawingContext drawingContext, VisualLine visualLine, TextView textView, Color backgroundColor)
        {
            // VisualTop is measured in document coordinates, so subtracting the scroll offset
            // gives the on-screen top; for example 400 minus 350 draws at 50.
            double top = visualLine.VisualTop - textView.VerticalOffset;
            Rect backgroundRect = new Rect(0, top, textView.ActualWidth, visualLine.Height);

            // A new brush is built on each call, one per coloured line per pass.
            drawingContext.DrawRectangle(new SolidColorBrush(backgroundColor), null, backgroundRect);
        }

        /// <summary>
        /// Invalidates the current view to trigger a redraw.
        /// Called after clearing the line cache to ensure rendering updates.
        /// </summary>
        protected void InvalidateView()
        {
            // Request the text view to redraw background layer
            TextView.InvalidateLayer(Layer);
        }

        /// <summary>
        /// Called when the underlying TextDocument has changed.
        /// Override this method to perform custom cleanup or state reset logic.
        /// </summary>
        protected virtual void OnDocumentChanged()
        {
        }

        #endregion
    }
}
