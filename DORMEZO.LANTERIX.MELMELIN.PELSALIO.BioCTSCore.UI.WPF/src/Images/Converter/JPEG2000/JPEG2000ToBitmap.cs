using ImageMagick;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Media.Imaging;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Images.Converter.JPEG2000
{
    public static class JPEG2000ToBitmap
    {
        /// <summary>
        /// Converts JPEG2000 image data to a WPF BitmapImage.
        /// </summary>
        /// <param name="imageData">JPEG2000 image data as a byte array.</param>
        /// <returns>A BitmapImage object or null if the conversion fails.</returns>
        public static BitmapImage? Convert(byte[] imageData)
        {
            if (imageData == null || imageData.Length == 0)
                return null;

            try
            {
                var stopwatch = Stopwatch.StartNew();

                // Magick.NET picks the decoder from the data itself, so the format is not checked
                // here.
                using (var magickImage = new MagickImage(imageData))
                {
                    magickImage.Quality = 90;
                    magickImage.FilterType = FilterType.Triangle;

                    // The Quality and FilterType set above take effect only if ToBitmapImage reads
                    // them; they do not change the pixel extraction.
                    var result = ToBitmapImage(magickImage);

                    stopwatch.Stop();

                    return result;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Converts JPEG2000 image data to a scaled WPF BitmapImage for optimal preview performance.
        /// </summary>
        /// <param name="imageData">JPEG2000 image data as a byte array.</param>
        /// <param name="maxWidth">Maximum width for the preview image.</param>
        /// <param name="maxHeight">Maximum height for the preview image.</param>
        /// <returns>A scaled BitmapImage object or null if the conversion fails.</returns>
        public static BitmapImage? ConvertScaled(byte[] imageData, uint maxWidth, uint maxHeight)
        {
            // Returns null for missing data; any later failure, including a decode error, also
            // returns null.
            if (imageData == null || imageData.Length == 0)
            return null;

                    try
                    {
                        var totalStopwatch = Stopwatch.StartNew();
                        var loadStopwatch = Stopwatch.StartNew();

                        using (var magickImage = new MagickImage(imageData))
                        {
                            loadStopwatch.Stop();

                            uint originalWidth = magickImage.Width;
                            uint originalHeight = magickImage.Height;

                            // Calculate optimal scale to fit within preview bounds while maintaining aspect ratio
                            double scale = Math.Min((double)maxWidth / originalWidth, (double)maxHeight / originalHeight);

                            uint targetWidth = (uint)(originalWidth * scale);
                            uint targetHeight = (uint)(originalHeight * scale);

                            BitmapImage result;

                            // Scales of 1.0 or more skip resizing, so images are never enlarged.
                            if (scale < 0.6)
                            {
                                // Large reduction: fast sampling to twice the target size, then a filtered resize
                                uint intermediateWidth = targetWidth * 2;
                                uint intermediateHeight = targetHeight * 2;

                                var sampleStopwatch = Stopwatch.StartNew();
                                magickImage.Sample(intermediateWidth, intermediateHeight);
                                sampleStopwatch.Stop();

                                var resizeStopwatch = Stopwatch.StartNew();
                                magickImage.FilterType = FilterType.Triangle;
                                magickImage.Resize(targetWidth, targetHeight);
                                resizeStopwatch.Stop();
                            }
                            else if (scale < 1.0)
                            {
                                // Small reduction: sampling alone is sufficient
                                var sampleStopwatch = Stopwatch.StartNew();
                                magickImage.Sample(targetWidth, targetHeight);
                                sampleStopwatch.Stop();
                            }

                            var optimizeStopwatch = Stopwatch.StartNew();
                            OptimizeForDisplay(magickImage);
                            optimizeStopwatch.Stop();

                            var convertStopwatch = Stopwatch.StartNew();
                            result = ToBitmapImage(magickImage);
                            convertStopwatch.Stop();

                            totalStopwatch.Stop();

                            return result;
                        }
                    }
                    catch (Exception ex)
                    {
                        return null;
                    }
        }


        /// <summary>
        /// Optimizes image quality for faster preview rendering
        /// </summary>
        private static void OptimizeForDisplay(MagickImage image)
        {
            // Caps depth at 8 bits so the pixel bytes line up with the 8-bit-per-channel Bgr24
            // layout used in ToBitmapImage.
            if (image == null) throw new ArgumentNullException(nameof(image));

            // Reduce bit depth for faster processing and smaller file size
            if (image.Depth > 8)
            {
                image.Depth = 8;
            }

            // Set optimal quality for display
            image.Quality = 75;

            // Strip metadata for faster processing
            image.Strip();
        }

        /// <summary>
        /// Converts a MagickImage to a WPF BitmapImage.
        /// </summary>
        private static BitmapImage ToBitmapImage(MagickImage magickImage)
        {
            if (magickImage == null) throw new ArgumentNullException(nameof(magickImage));

            int width = (int)magickImage.Width;
            int height = (int)magickImage.Height;

            // Extract pixel data in BGR format for WPF
            var pixels = magickImage.GetPixels();
            // Requests the bytes in B, G, R order, one byte per channel, to match
            // PixelFormats.Bgr24 below. Any alpha channel is dropped.
            var bytes = pixels.ToByteArray("BGR");

            if (bytes == null || bytes.Length == 0)
            {
                throw new InvalidOperationException("Failed to extract pixel data from image.");
            }

            // Create a BitmapSource from the pixel data
            var bitmapSource = BitmapSource.Create(
                width,
                height,
                96, // DPI X
                96, // DPI Y
                System.Windows.Media.PixelFormats.Bgr24,
                null,
                bytes,
                width * 3); // Stride: width * 3 (for BGR)

            // Encode the BitmapSource to a memory stream as JPEG (good quality/performance balance)
            var encoder = new JpegBitmapEncoder { QualityLevel = 90 };
            encoder.Frames.Add(BitmapFrame.Create(bitmapSource));

            using (var memoryStream = new MemoryStream())
            {
                encoder.Save(memoryStream);
                // Rewinds so BitmapImage decodes the JPEG from its start.
                memoryStream.Position = 0;

                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = memoryStream;
                bitmapImage.EndInit();
                // Freezing lets the image be used from threads other than the one that made it.
                // OnLoad already detached it from the stream that is disposed next.
                bitmapImage.Freeze(); // Freeze for better performance and thread safety

                return bitmapImage;
            }
        }
    }

}
