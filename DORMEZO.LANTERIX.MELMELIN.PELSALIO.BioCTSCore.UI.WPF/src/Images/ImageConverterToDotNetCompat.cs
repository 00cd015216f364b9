using System.Windows.Media.Imaging;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Images.Converter.DotNetCompatible;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Images.Converter.JPEG2000;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Images.Converter.None;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Images
{
    /// <summary>
    /// Turns record image data into a bitmap WPF can show, by its format: PNG and JPEG directly, JPEG 2000
    /// through Magick.NET, uncompressed pixels with the given width and height. WSQ has no decoder here.
    /// </summary>
    public static class ImageConverterToDotNetCompat
    {
        public static BitmapImage? LoadImage(byte[] data, eImageFormat format, int width, int height)
        {
            switch (format)
            {
                case eImageFormat.PNG:
                case eImageFormat.JPEG:
                    return DotNetCompatibleImageToBitmapConverter.Convert(data);
                case eImageFormat.JPEG2000:
                    return JPEG2000ToBitmap.Convert(data);
                case eImageFormat.None:
                case eImageFormat.Raw:
                    return NoneConverter.Convert(data, width, height);
                default:
                    return null;
            }
        }
    }
}
