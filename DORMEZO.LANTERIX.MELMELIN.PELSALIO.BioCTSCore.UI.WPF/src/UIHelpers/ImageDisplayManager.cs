using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers
{
    /// <summary>
    /// Shows an image in the viewer's image control, or clears it, on the UI thread.
    /// </summary>
    public class ImageDisplayManager
    {
        private readonly Image? _image;
        private readonly Dispatcher _dispatcher;

        public ImageDisplayManager(Image? image, Dispatcher dispatcher)
        {
            _image = image;
            _dispatcher = dispatcher;
        }

        public async Task DisplayImageAsync(ImageSource? imageSource, CancellationToken cancellationToken = default)
        {
            if (_image == null)
            {
                return;
            }

            cancellationToken.ThrowIfCancellationRequested();
            await _dispatcher.InvokeAsync(() => _image.Source = imageSource, DispatcherPriority.Normal, cancellationToken);
        }

        public Task ClearImageAsync(CancellationToken cancellationToken = default) => DisplayImageAsync(null, cancellationToken);
    }
}
