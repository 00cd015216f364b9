/*
 * Shows an IImage in a WPF window: its byte count, width, height and format go into text fields,
 * and its bytes are rendered as a preview. The constructor stores the image and calls LoadData,
 * which passes the bytes to LoadImage. LoadImage turns away formats that CgaIsSupportedByDotNet
 * rejects. Raw data goes through PadLines and AttemptRaw to build an 8-bit grayscale Bitmap, which
 * is re-encoded as PNG. Other formats are decoded directly. A null result shows a packaged
 * placeholder, and the save handler writes the unchanged original bytes to a file the user picks.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;
using Bitmap = System.Drawing.Bitmap;
using Color = System.Drawing.Color;
using PixelFormat = System.Drawing.Imaging.PixelFormat;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN
{
    /// <summary>
    /// Interaction logic for ShowImage.xaml
    /// </summary>
    public partial class ShowImage : Window
    {
        /// <summary>
        /// Set in the constructor and read by LoadData and the save handler.
        /// </summary>
        IImage _currentImageData;
        public ShowImage(IImage formattedImage)
        {
            InitializeComponent();
            CurrentImageData = formattedImage;
            // Must follow InitializeComponent, because LoadData writes to the named controls it
            // creates.
            LoadData();
        }

        IImage CurrentImageData
        {
            get { return _currentImageData; }
            set { _currentImageData = value; }
        }

        private void LoadData()
        {

            TxtFileSize.Text = string.Format("{0} bytes", CurrentImageData.Data.Length);

            var width = CurrentImageData.GetFeature(eImageFeature.Width);
            
            // GetFeature can return null, and a missing dimension is shown as Unknown.
            TxtWidth.Text = width != null ? string.Format("{0} pixels", width.Value) : "Unknown";

            var height = CurrentImageData.GetFeature(eImageFeature.Height);

            TxtHeight.Text = height != null ? string.Format("{0} pixels", height.Value) : "Unknown";

            TxtCga.Text = string.Format("{0}", CurrentImageData.Format);

            
            // A missing dimension becomes 0. For Raw data, a width of 0 makes the Bitmap
            // constructor fail, so the null path below shows the placeholder.
            BitmapImage bitmapImage = LoadImage(CurrentImageData.Data,CurrentImageData.Format,(int)(width ?? 0),(int)(height ?? 0));

            if (bitmapImage == null)
            {
                SetImageViewToDefault();
            }
            else
            {

                ImgRepresentationImage.Source = bitmapImage;

            }

            // The preview takes the window height left over after the info group.
            ImgRepresentationImage.Height = Height-grpImageInfo.Height ;

        }

        private void SetImageViewToDefault()
        {

            // A pack URI that points at a resource built into the application assembly.
            Uri uri = new Uri("pack://application:,,,/Images/nopreview.png");

            ImageSourceConverter c = new ImageSourceConverter();

            ImgRepresentationImage.Source = (ImageSource)c.ConvertFromString(uri.AbsoluteUri);                    

        }

        private void BtnSaveImage_OnClick(object sender, RoutedEventArgs e)
        {

            try 
	        {

                String fileExtension;
                String ext;


                // The enum name is used as the extension. For Raw this gives "*.Raw" and "Raw File
                // (*.Raw)|*.Raw|All Files (*.*)|*.*".
                if (CurrentImageData.Format != eImageFormat.None)
                {

                    fileExtension = string.Format("*.{0}", CurrentImageData.Format);
                    ext = string.Format("{0} File (*.{0})|*.{0}|All Files (*.*)|*.*",  CurrentImageData.Format);                    

                }
                else
                {

                    fileExtension = "*.*";
                    ext = "All Files (*.*)|*.*";

                }

                var d = FileIO.SaveFileDialog(fileExtension,ext);

                d.ShowDialog();

                // The dialog result is ignored, so a cancel is detected by the file name being
                // empty.
                if (d.FileName == string.Empty)
                {

                    return;

                }

                // FileMode.Create overwrites an existing file. Any exception from the dialog or
                // the write ends in the warning below.
                FileStream fs = new FileStream(d.FileName, FileMode.Create);

                fs.Write(CurrentImageData.Data,0,CurrentImageData.Data.Length);

                fs.Close();

	        }
	        catch (Exception)
	        {
            
                UI.WarnUser("Image Not Saved","An unforseen error has prevented the image from being saved.");
	        }

        }

        private void OnCloseCmdExecuted(object sender, ExecutedRoutedEventArgs e)
        {

            Close();

        }
         
       #region top secret
        
        private static object AttemptRaw(byte[] imageData, int width, int height)
        {
            int stride = (width + 3) / 4 * 4;

            // GDI+ bitmap rows are 4-byte aligned. For example, width 5 becomes stride 8, leaving
            // 3 zero bytes after each row, so paddedData matches the locked buffer row for row.
            byte[] paddedData = PadLines(imageData,height,width);

            Bitmap bmp;
            try
            {
                // The Bitmap owns its pixel memory and paddedData is copied into it, so the array
                // need not outlive this method.
                bmp = new Bitmap(width, height, PixelFormat.Format8bppIndexed);

                var bits = bmp.LockBits(new System.Drawing.Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);

                Marshal.Copy(paddedData, 0, bits.Scan0, paddedData.Length);

                bmp.UnlockBits(bits);

                // Bitmap.Palette returns a copy, so the edited palette must be assigned back, as
                // done after the loop.
                var palette = bmp.Palette;

                var entries = palette.Entries;

                // Builds a gray ramp. With 256 entries, d equals i, so entry 200 becomes
                // (200,200,200).
                for (int i = 0; i < entries.Length; i++)
                {
                    int d = (i * 256 / entries.Length);

                    entries[i] = Color.FromArgb(d, d, d);

                }

                bmp.Palette = palette;
            }
            catch (Exception)
            {

                // Errors from PadLines happen before this try and reach the caller's handler
                // instead.
                return null;

            }


            return bmp;
        }

        private static bool CgaIsSupportedByDotNet(eImageFormat cga)
        {
            // Only these four values are excluded. Raw gets its own path, and every other format
            // is handed to the WPF decoders.
            return cga != eImageFormat.None &&
                cga != eImageFormat.WSQ && 
                cga != eImageFormat.JPEG2000 && 
                cga != eImageFormat.Unknown;
        }

        /// <summary>
        /// Load an array of image bytes into a BitmapImage object
        /// </summary>
        private static BitmapImage LoadImage(byte[] imageData, eImageFormat cga, int width, int height)
        {

            object bmp;

            if (!CgaIsSupportedByDotNet(cga)) return null;

            if (cga == eImageFormat.Raw)

                try
                {
                    // If AttemptRaw returns null, the cast and Save below throw, and the catch
                    // returns null.
                    bmp = AttemptRaw(imageData, width, height);

                    BitmapImage bimg = new BitmapImage();

                    //convert raw to bytearray so netstream will load - easier than fooling with hbitmaps
                    using (var memstream = new MemoryStream())
                    {
                        ((Bitmap)bmp).Save(memstream, System.Drawing.Imaging.ImageFormat.Png);
                        // Rewinds the stream after Save so the decoder reads from the start.
                        memstream.Position = 0;
                        bimg.BeginInit();
                        bimg.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                        // OnLoad reads the whole stream during EndInit, so disposing the stream at
                        // the end of the using block does not affect the image.
                        bimg.CacheOption = BitmapCacheOption.OnLoad;
                        bimg.UriSource = null;

                        bimg.StreamSource = memstream;
                        bimg.EndInit();
                    }
                    // Freezing makes the image immutable, so it can be used from other threads.
                    bimg.Freeze();

                    return bimg;

                }
                catch (Exception)
                {
            
                    return null;
                }

            else
                try
                {
        
                    // Empty data returns null, which leads to the placeholder.
                    if (imageData == null || imageData.Length == 0) return null;

                    BitmapImage bimg = new BitmapImage();

                    using (var memstream = new MemoryStream(imageData))
                    {
                        memstream.Position = 0;
                        bimg.BeginInit();
                        bimg.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                        bimg.CacheOption = BitmapCacheOption.OnLoad;
                        bimg.UriSource = null;

                        bimg.StreamSource = memstream;
                        bimg.EndInit();
                    }
                    bimg.Freeze();
                    return bimg;
                }
                catch (Exception)
                {
            
                    return null;

                }

        }

        /// <summary>
        /// Copies each of the rows, columns bytes long, into a row widened to the next multiple of
        /// 4, leaving the extra bytes zero. For example, columns 6 and rows 2 give newStride 8 and
        /// 16 bytes, and row 1 moves from offset 6 to offset 8. If the source is shorter than rows
        /// times columns, BlockCopy throws, and any bytes past that length are ignored.
        /// </summary>
        private static byte[] PadLines(byte[] bytes, int rows, int columns)
        {
            int stride = columns;  // Default stride is the number of bytes per row.

            int newStride = (columns + 3) / 4 * 4;  // Set stride to a multiple of 4 bytes.

            byte[] newBytes = new byte[newStride * rows];
            for (int i = 0; i < rows; i++)
                Buffer.BlockCopy(bytes, stride * i,
                  newBytes, newStride * i, stride);

            return newBytes;
        }


        #endregion




    }


  
}
