/*
 * Maps a format name string to an eImageFormat value, comparing names in lowercase.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images
{
    public static class ImageTypes
    {
        public static eImageFormat StringToImageFormat(string format)
        {
            if (format == null)
                return eImageFormat.Unknown;
            // For example, "PNG" is lowercased to "png" and maps to PNG.
            switch (format.ToLower())
            {
                case "wsq20":
                    return eImageFormat.WSQ;
                case "png":
                    return eImageFormat.PNG;
                // jpeg, jpegl and jpegb all collapse to JPEG, and jp2 and jp2l both give JPEG2000.
                case "jpeg":
                case "jpegl":
                case "jpegb":
                    return eImageFormat.JPEG;
                case "jp2":
                case "jp2l":
                    return eImageFormat.JPEG2000;
                case "none":
                    return eImageFormat.None;
                // Null input and any unlisted name, such as "wsq" without the 20, yield Unknown
                // rather than throwing.
                default:
                    return eImageFormat.Unknown;
            }
        }
    }
}
