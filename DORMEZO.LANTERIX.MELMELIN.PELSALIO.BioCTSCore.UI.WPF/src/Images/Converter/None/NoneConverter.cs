/*
 * Turns raw 8-bit grayscale pixels into a WPF BitmapImage; the input has one byte per pixel, with
 * rows packed back to back. PadLines widens each row to a 4-byte stride, and AttemptRaw copies the
 * result into an indexed GDI+ bitmap with a gray palette. Convert then encodes that bitmap as PNG
 * and loads it into a BitmapImage. Empty data, a non-positive size or any exception yields null.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;
using System.IO;
using System.Drawing;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Images.Converter.None
{
    public static class NoneConverter
    {
        public static BitmapImage? Convert(byte[] imageData, int width, int height)
        {
            if (imageData == null || imageData.Length == 0)
                return null;

            if (width <= 0 || height <= 0)
                return null;


            try
            {
                var rawBitmap = AttemptRaw(imageData, width, height);

                if (rawBitmap == null)
                    return null;

                // Copies into a new GDI+ bitmap.
                var copyOfBitmap = new Bitmap(rawBitmap);

                var bitmapImage = new BitmapImage();

                // Convert Bitmap to BitmapImage
                using (var memoryStream = new MemoryStream())
                {
                    // Save bitmap to memory stream as PNG
                    copyOfBitmap.Save(memoryStream, ImageFormat.Png);
                    // Save leaves the stream at its end, so it is rewound before the decoder reads
                    // it.
                    memoryStream.Position = 0;

                    // Initialize the bitmap image
                    bitmapImage.BeginInit();
                    bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
                    // OnLoad decodes the whole image during EndInit, so the BitmapImage stays
                    // usable after the using block disposes the stream.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.UriSource = null;
                    bitmapImage.StreamSource = memoryStream;
                    bitmapImage.EndInit();
                }

                return bitmapImage;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        private static Bitmap? AttemptRaw(byte[] imageData, int width, int height)
        {
            // Rounds width up to a multiple of 4, matching GDI+ row alignment for 8bpp: width 101
            // gives 104, and width 100 stays 100.
            int newStride = (width + 3) / 4 * 4;
            // This call is outside the try. If imageData is shorter than width × height, the copy
            // throws here and Convert's catch returns null.
            var padded = PadLines(imageData, height, width, newStride);

            Bitmap? bitmap;
            try
            {
                // The bitmap owns its pixel memory and the padded array is copied into it, so the
                // array need not outlive this method.
                bitmap = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
                var bits = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
                Marshal.Copy(padded, 0, bits.Scan0, padded.Length);
                bitmap.UnlockBits(bits);

                // The Palette getter returns a copy, so the edited copy has to be assigned back
                // after the loop.
                ColorPalette palette = bitmap.Palette;
                var entries = palette.Entries;
                for (int i = 0; i < entries.Length; i++)
                {
                    // Spreads gray levels evenly over the entries; with 256 entries, each index i
                    // maps to gray level i.
                    int gray = (i * 256) / entries.Length;
                    entries[i] = Color.FromArgb(gray, gray, gray);
                }

                bitmap.Palette = palette;
            }
            catch (Exception ex)
            {
                return null;
            }

            return bitmap;
        }


        private static byte[] PadLines(byte[] bytes, int rows, int columns, int newStride)
        {
            int currentStride = columns;
            byte[] newBytes = new byte[newStride * rows];
            for (int i = 0; i < rows; i++)
                Buffer.BlockCopy(bytes, currentStride * i, newBytes, newStride * i, currentStride);
            return newBytes;
        }

    }
}
