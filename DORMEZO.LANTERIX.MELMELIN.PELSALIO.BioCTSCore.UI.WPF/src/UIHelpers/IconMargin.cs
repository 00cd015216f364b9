using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Rendering;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers
{
    /// <summary>
    /// A margin that displays warning/error icons next to lines with overall issues.
    /// </summary>
    public class IconMargin : AbstractMargin
    {
        #region Fields

        /// <summary>
        /// Fixed width in device-independent units; it holds the 16-unit icon drawn at x = 2 with 2
        /// units of space on each side.
        /// </summary>
        private const int MarginWidth = 20;

        // Cached icons - loaded once per application lifetime
        private static readonly ImageSource ErrorIcon = LoadIcon("fail.png");
        /// <summary>
        /// Static, so every margin instance shares one pair of frozen bitmaps.
        /// </summary>
        private static readonly ImageSource WarningIcon = LoadIcon("warning.png");

        // Dictionary to store line numbers and their associated issue types
        private Dictionary<int, eOverallResult> _issueLines = [];

        #endregion

        #region Public Methods

        /// <summary>
        /// Clears all issue line indicators
        /// </summary>
        public void ClearIssueLines()
        {
            _issueLines.Clear();
            InvalidateVisual();
        }

        /// <summary>
        /// Sets the line numbers that should have icons displayed.
        /// </summary>
        /// <param name="issueLines">Dictionary mapping line numbers to their issue types</param>
        public void SetIssueLines(Dictionary<int, eOverallResult> issueLines)
        {
            // A null argument is replaced by an empty map. The dictionary passed in is stored as
            // is, not copied.
            _issueLines = issueLines ?? [];
            InvalidateVisual();
        }

        /// <summary>
        /// The height of 0 lets the parent layout decide the height; only the width is fixed.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            return new Size(MarginWidth, 0);
        }

        #endregion

        #region Protected Methods

        protected override void OnRender(DrawingContext drawingContext)
        {
            var textView = TextView;

            // Iterate through visual lines
            foreach (var visualLine in textView.VisualLines)
            {
                // Only the first document line of a visual line is checked, so issues on later
                // lines folded into the same visual line get no icon.
                int lineNumber = visualLine.FirstDocumentLine.LineNumber;

                // Check if this line has an issue to display
                if (_issueLines.TryGetValue(lineNumber, out eOverallResult issueType))
                {
                    // Any result other than Error, including values with no issue, shows the
                    // warning icon if it is present in the map.
                    var icon = issueType == eOverallResult.Fail
                        ? ErrorIcon
                        : WarningIcon;

                    if (icon is not null)
                    {
                        // VisualTop is in document space, so subtracting the scroll offset gives
                        // the position in the margin.
                        double yPosition = visualLine.VisualTop - textView.VerticalOffset;
                        var iconRect = new Rect(2, yPosition + 2, 16, 16);
                        drawingContext.DrawImage(icon, iconRect);
                    }
                }
            }
        }

        /// <summary>
        /// Rewires scroll and visual line handlers when the TextView changes.
        /// </summary>
        protected override void OnTextViewChanged(TextView? oldTextView, TextView? newTextView)
        {
            // Unhooks from the old view before hooking the new one, so a replaced TextView does
            // not keep calling into this margin.
            if (oldTextView is not null)
            {
                oldTextView.ScrollOffsetChanged -= OnScrollOffsetChanged;
                oldTextView.VisualLinesChanged -= OnVisualLinesChanged;
            }

            base.OnTextViewChanged(oldTextView, newTextView);

            if (newTextView is not null)
            {
                // A redraw is needed on scroll and on relayout, because icon positions depend on
                // both.
                newTextView.ScrollOffsetChanged += OnScrollOffsetChanged;
                newTextView.VisualLinesChanged += OnVisualLinesChanged;
            }

            InvalidateVisual();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads an icon from the application's Images folder.
        /// </summary>
        private static BitmapImage? LoadIcon(string fileName)
        {
            // The pack URI resolves against the application's resources, so this needs a running
            // WPF Application with the Images folder included.
            var uri = new Uri($"pack://application:,,,/Images/{fileName}");
            var bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.UriSource = uri;
            // With OnLoad the image is decoded right away, so it can be frozen and the stream is
            // not kept open.
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.EndInit();
            bitmap.Freeze(); // Make thread-safe and improve performance
            return bitmap;
        }

        /// <summary>
        /// Invalidates visual when TextView scrolls or visual lines change.
        /// </summary>
        private void OnScrollOffsetChanged(object? sender, EventArgs e)
        {
            InvalidateVisual();
        }

        private void OnVisualLinesChanged(object? sender, EventArgs e)
        {
            InvalidateVisual();
        }

        #endregion
    }
}
