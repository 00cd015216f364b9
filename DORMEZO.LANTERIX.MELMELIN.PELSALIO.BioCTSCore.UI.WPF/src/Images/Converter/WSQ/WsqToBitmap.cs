using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Images.Converter.WSQ
{
    /// <summary>
    /// Converts WSQ images to WPF BitmapImage objects
    /// </summary>
    public static class WsqToBitmap
    {
        /// <summary>
        /// Converts WSQ image data to a WPF BitmapImage
        /// </summary>
        /// <param name="imageData">WSQ image byte data</param>
        /// <returns>WPF BitmapImage or null if conversion fails</returns>
        public static BitmapImage? Convert(byte[] imageData)
        {
            if (imageData == null || imageData.Length == 0)
                return null;

            try
            {
                // Create a new BitmapImage
                var bitmapImage = new BitmapImage();

                // Decode WSQ data to System.Drawing.Bitmap
                var bitmap = WsqDecoder.Decode(imageData);
                if (bitmap == null)
                    return null;

                // Convert Bitmap to BitmapImage
                using (var memoryStream = new MemoryStream())
                {
                    // Save bitmap to memory stream as PNG
                    bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                    // Rewinds to the start, since saving leaves the position at the end and the
                    // decoder would otherwise read nothing.
                    memoryStream.Position = 0;

                    // Initialize the bitmap image
                    bitmapImage.BeginInit();
                    bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
                    // OnLoad reads the whole stream during EndInit, so the image stays valid after
                    // the using block disposes the memory stream.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.UriSource = null;
                    bitmapImage.StreamSource = memoryStream;
                    bitmapImage.EndInit();
                }

                return bitmapImage;
            }
            catch
            {
                // Any decode or encode failure yields null, the same as empty input, so callers
                // only need a null check.
                return null;
            }
        }
    }
}
