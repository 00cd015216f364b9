/*
 * Adds Ctrl+mouse-wheel zooming and drag panning to an Image hosted in a ScrollViewer. The owner
 * forwards its mouse events to the Handle methods, which share the drag anchor, the current scale
 * and the minimum scale. InitializeZoom sets the image's pixel size and, once layout has run, a
 * fit-to-view scale that also becomes the zoom-out floor. Every zoom change sets the image's Width
 * and Height to that pixel size times the scale. Scroll offsets are then moved so the point of
 * interest stays in view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers
{
    /// <summary>
    /// Provides reusable zoom and pan functionality for WPF Image controls
    /// with mouse wheel zooming and mouse drag panning capabilities
    /// </summary>
    public class ImageZoomPanManager
    {
        /// <summary>
        /// Pixel dimensions of the current bitmap, set by InitializeZoom; they stay 0 until it
        /// runs.
        /// </summary>
        private double _baseWidth;
        private double _baseHeight;
        private readonly Dispatcher? _dispatcher;
        private readonly Image? _image;
        private bool _isDragging;
        /// <summary>
        /// Lower bound for wheel zoom and the scale ResetZoom returns to. It starts at 0.1 and is
        /// replaced by the fit-to-view scale once InitializeZoom's deferred work runs.
        /// </summary>
        private double _minScale;
        private double _scale;

        private readonly ScrollViewer? _scrollViewer;

        /// <summary>
        /// Scroll offsets captured at mouse down. Each move computes an absolute offset from this
        /// anchor, so small errors do not add up over a long drag.
        /// </summary>
        private Point _scrollStartOffset;
        private Point _scrollStartPoint;

        /// <summary>
        /// Initializes a new instance of the ImageZoomPanManager class
        /// </summary>
        /// <param name="image">The Image control to manage</param>
        /// <param name="scrollViewer">The ScrollViewer containing the image</param>
        /// <param name="dispatcher">Optional dispatcher for UI thread operations</param>
        public ImageZoomPanManager(Image image, ScrollViewer scrollViewer, Dispatcher? dispatcher = null)
        {
            // Falls back to the application's dispatcher. If neither exists, InitializeZoom
            // records the pixel size but its deferred fit-to-view step never runs.
            _dispatcher = dispatcher ?? System.Windows.Application.Current?.Dispatcher;
            _image = image ?? throw new ArgumentNullException(nameof(image));
            _scrollViewer = scrollViewer ?? throw new ArgumentNullException(nameof(scrollViewer));

            _minScale = 0.1;
            _scale = 1.0;
        }

        /// <summary>
        /// Handles mouse down event to start panning
        /// </summary>
        public void HandleMouseDown(MouseButtonEventArgs e)
        {
            if (_image == null || _scrollViewer == null)
                return;

            _isDragging = true;
            _scrollStartPoint = e.GetPosition(_scrollViewer);
            _scrollStartOffset = new Point(_scrollViewer.HorizontalOffset, _scrollViewer.VerticalOffset);
            // Capturing the mouse keeps move and up events coming to the image while the pointer
            // is dragged outside it, so the drag can always be ended.
            _image.CaptureMouse();
            Mouse.OverrideCursor = Cursors.ScrollAll;
        }

        /// <summary>
        /// Handles mouse move event for panning
        /// </summary>
        public void HandleMouseMove(MouseEventArgs e)
        {
            if (!_isDragging || _scrollViewer == null)
                return;

            Point mousePos = e.GetPosition(_scrollViewer);
            // Start minus current, so the content follows the pointer. Example: start (100,50),
            // now (130,50), delta (-30,0); a starting horizontal offset of 200 becomes 170.
            Vector delta = _scrollStartPoint - mousePos;

            _scrollViewer.ScrollToHorizontalOffset(_scrollStartOffset.X + delta.X);
            _scrollViewer.ScrollToVerticalOffset(_scrollStartOffset.Y + delta.Y);
        }

        /// <summary>
        /// Handles mouse up event to stop panning
        /// </summary>
        public void HandleMouseUp(MouseButtonEventArgs e)
        {
            if (_image == null)
                return;

            // Marks the release as handled and clears drag state; the cursor override is removed
            // so the scroll cursor does not persist.
            e.Handled = true;
            _isDragging = false;
            _image.ReleaseMouseCapture();
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Handles mouse wheel event for zooming
        /// </summary>
        public void HandleMouseWheel(MouseWheelEventArgs e)
        {
            // Without Ctrl the event is left unhandled, so the ScrollViewer scrolls normally.
            if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl))
                return;

            e.Handled = true;

            Point mousePos = e.GetPosition(_image);

            // Each notch multiplies or divides by 1.2, clamped to [_minScale, 10]. Example: 1.0
            // becomes 1.2 on wheel up and about 0.833 on wheel down.
            double zoomFactor = e.Delta > 0 ? 1.2 : 1.0 / 1.2;
            double newScale = Math.Max(_minScale, Math.Min(10.0, _scale * zoomFactor));

            // At a bound the clamp yields the same scale (e.g. 10 → 10), so nothing changes and
            // layout is not touched.
            if (Math.Abs(newScale - _scale) < 0.001)
                return;

            // Guards the divisions below against a zero-size image that has not been laid out yet.
            if (_image!.ActualWidth <= 0 || _image.ActualHeight <= 0)
                return;

            // The pointer's position as a fraction of the image, measured before resizing, so the
            // same spot can be found in the resized image.
            double relXInImage = mousePos.X / _image.ActualWidth;
            double relYInImage = mousePos.Y / _image.ActualHeight;

            _scale = newScale;
            _image.Width = _baseWidth * _scale;
            _image.Height = _baseHeight * _scale;

            // Centres the viewport on the spot under the pointer. Example: new width 1000,
            // fraction 0.4, viewport 600 gives 400 − 300 = 100.
            var newOffsetX = _image.Width * relXInImage - _scrollViewer!.ViewportWidth / 2;
            var newOffsetY = _image.Height * relYInImage - _scrollViewer.ViewportHeight / 2;

            // Offsets are applied only when finite, and are clamped at 0 so a spot near the left
            // or top edge does not request a negative scroll.
            if (!double.IsNaN(newOffsetX) && !double.IsInfinity(newOffsetX))
                _scrollViewer.ScrollToHorizontalOffset(Math.Max(0, newOffsetX));
            if (!double.IsNaN(newOffsetY) && !double.IsInfinity(newOffsetY))
                _scrollViewer.ScrollToVerticalOffset(Math.Max(0, newOffsetY));
        }

        /// <summary>
        /// Initializes zoom level to fit the image in the viewport
        /// </summary>
        public void InitializeZoom(BitmapSource imageSource)
        {
            if (imageSource == null || _image == null || _scrollViewer == null)
                return;

            _baseWidth = imageSource.PixelWidth;
            _baseHeight = imageSource.PixelHeight;

            // Deferred to Loaded priority so layout has run and the viewport sizes are meaningful
            // when read.
            _dispatcher?.BeginInvoke(DispatcherPriority.Loaded, new Action(() =>
            {
                double viewportWidth = _scrollViewer.ViewportWidth;
                double viewportHeight = _scrollViewer.ViewportHeight;

                // Before the ScrollViewer has measured its content the viewport can be 0; the
                // control's own size is used instead.
                if (viewportWidth <= 0 || viewportHeight <= 0)
                {
                    viewportWidth = _scrollViewer.ActualWidth;
                    viewportHeight = _scrollViewer.ActualHeight;
                }

                if (_baseWidth <= 0 || _baseHeight <= 0 || viewportWidth <= 0 || viewportHeight <= 0)
                    return;

                // The smaller axis ratio fits the whole image. Example: bitmap 2000×1000, viewport
                // 800×600 gives 0.4 and 0.6, so 0.4 → 800×400. This also becomes the zoom-out
                // floor.
                double fitScaleX = viewportWidth / _baseWidth;
                double fitScaleY = viewportHeight / _baseHeight;
                _minScale = Math.Min(fitScaleX, fitScaleY);

                _scale = _minScale;
                _image.Width = _baseWidth * _scale;
                _image.Height = _baseHeight * _scale;

                // Half the overflow on each axis; when the image fits, the value is ≤ 0 and is
                // clamped to 0.
                double centerX = (_baseWidth * _scale - _scrollViewer.ViewportWidth) / 2;
                double centerY = (_baseHeight * _scale - _scrollViewer.ViewportHeight) / 2;

                if (!double.IsNaN(centerX) && !double.IsInfinity(centerX))
                    _scrollViewer.ScrollToHorizontalOffset(Math.Max(0, centerX));
                if (!double.IsNaN(centerY) && !double.IsInfinity(centerY))
                    _scrollViewer.ScrollToVerticalOffset(Math.Max(0, centerY));
            }));
        }

        /// <summary>
        /// Resets zoom to the base (fit-to-view) state without scrolling
        /// </summary>
        public void ResetZoom()
        {
            // Resizes to the minimum scale but leaves the scroll offsets where they are.
            _scale = _minScale;
            if (_image != null)
            {
                _image.Width = _baseWidth * _scale;
                _image.Height = _baseHeight * _scale;
            }
        }
    }
}
