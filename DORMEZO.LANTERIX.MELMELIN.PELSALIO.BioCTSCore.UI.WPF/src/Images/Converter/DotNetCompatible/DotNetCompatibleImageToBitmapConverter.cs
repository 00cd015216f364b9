using System;
using System.IO;
using System.Windows.Media.Imaging;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Images.Converter.DotNetCompatible
{
    /// <summary>
    /// Decodes any format that WPF's built-in codecs can read, such as PNG, BMP or JPEG.
    /// </summary>
    public static class DotNetCompatibleImageToBitmapConverter
    {
        /// <summary>
        /// Converts .NET compatible image data to a WPF BitmapImage.
        /// </summary>
        /// <param name="imageData">.NET compatible image data as a byte array.</param>
        /// <returns>A BitmapImage object or null if the conversion fails.</returns>
        public static BitmapImage? Convert(byte[] imageData)
        {
            if (imageData == null || imageData.Length == 0)
                return null;

            try
            {
                var bitmapImage = new BitmapImage();

                using (var stream = new MemoryStream(imageData))
                {
                    stream.Position = 0;

                    // Initialize the bitmap
                    bitmapImage.BeginInit();
                    bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
                    // OnLoad is needed because the stream is disposed right after EndInit.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.UriSource = null;
                    bitmapImage.StreamSource = stream;
                    bitmapImage.EndInit();
                }

                return bitmapImage;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
