using System.Windows.Controls;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Images
{
    /// <summary>
    /// Wires the preview image's mouse events to its zoom/pan manager: drag to pan, Ctrl+wheel to zoom.
    /// </summary>
    public static class ImageEventHandlers
    {
        public static void SetupImageHandlers(ImageZoomPanManager zoomManager, Image image, ScrollViewer? scrollViewer)
        {
            if (zoomManager == null || image == null)
            {
                return;
            }

            image.MouseLeftButtonDown += (s, e) => zoomManager.HandleMouseDown(e);
            image.MouseMove += (s, e) => zoomManager.HandleMouseMove(e);
            image.MouseLeftButtonUp += (s, e) => zoomManager.HandleMouseUp(e);
            // The wheel is taken before the scroll viewer scrolls, so Ctrl+wheel zooms instead.
            if (scrollViewer != null)
            {
                scrollViewer.PreviewMouseWheel += (s, e) => zoomManager.HandleMouseWheel(e);
            }
        }
    }
}
