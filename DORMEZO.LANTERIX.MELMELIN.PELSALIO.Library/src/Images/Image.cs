using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// Finds markers in image data and builds the matching image class. Offsets passed to the
    /// GetUint methods count from the first byte of the tag; values are big-endian.
    /// </summary>
    public static class Image
    {
        public static bool Header_Check(byte[] data, byte[] header)
        {
            return data != null && header != null && data.Length >= header.Length &&
                   ByteUtilities.ArraysAreEqual(ByteUtilities.SubSection(data, 0, header.Length), header);
        }

        public static bool Footer_Check(byte[] data, byte[] footer)
        {
            return data != null && footer != null && data.Length >= footer.Length &&
                   ByteUtilities.ArraysAreEqual(ByteUtilities.SubSection(data, data.Length - footer.Length, footer.Length), footer);
        }

        public static bool Tag_Check(byte[] data, byte[] tag)
        {
            return ByteUtilities.FirstIndexOfQuery(data, tag).HasValue;
        }

        /// <summary>
        /// The length-byte value that starts offset bytes after the first tag; null when the tag
        /// is missing or the value runs past the data.
        /// </summary>
        public static uint? GetUintAfterTag(byte[] data, byte[] tag, int offset, int length)
        {
            var index = ByteUtilities.FirstIndexOfQuery(data, tag);
            return index.HasValue ? ValueAt(data, index.Value + offset, length) : null;
        }

        /// <summary>
        /// The value after every occurrence of tag, in order; occurrences whose value runs past the
        /// data are skipped.
        /// </summary>
        public static List<uint> GetUintAfterEachTag(byte[] data, byte[] tag, int offset, int length)
        {
            var values = new List<uint>();
            if (ByteUtilities.IsNullOrEmpty(data) || ByteUtilities.IsNullOrEmpty(tag))
            {
                return values;
            }

            for (var i = 0; i + tag.Length <= data.Length; i++)
            {
                if (!data.Skip(i).Take(tag.Length).SequenceEqual(tag))
                {
                    continue;
                }
                var value = ValueAt(data, i + offset, length);
                if (value.HasValue)
                {
                    values.Add(value.Value);
                }
            }
            return values;
        }

        /// <summary>
        /// The format the data's own signature shows; Unknown when there is no data, None when the
        /// data carries no supported signature (raw or uncompressed pixels; AssertTest.Equal reads
        /// a discovered None that way).
        /// </summary>
        public static eImageFormat GetImageFormat(byte[] data)
        {
            if (ByteUtilities.IsNullOrEmpty(data))
            {
                return eImageFormat.Unknown;
            }
            if (PNG.IsValid(data))
            {
                return eImageFormat.PNG;
            }
            if (JPEG.IsValid(data))
            {
                return eImageFormat.JPEG;
            }
            if (JPEG2000.IsValid(data))
            {
                return eImageFormat.JPEG2000;
            }
            if (WSQ.IsValid(data))
            {
                return eImageFormat.WSQ;
            }
            return eImageFormat.None;
        }

        /// <summary>
        /// The image class for format; any other format gives a None holding the data (with the
        /// dimensions when both are given).
        /// </summary>
        public static ImageClass GetImage(byte[] data, eImageFormat format, uint width = 0, uint height = 0, uint bitDepth = 0)
        {
            switch (format)
            {
                case eImageFormat.PNG:
                    return new PNG(data);
                case eImageFormat.JPEG:
                    return new JPEG(data);
                case eImageFormat.JPEG2000:
                    return new JPEG2000(data);
                case eImageFormat.WSQ:
                    return new WSQ(data);
                default:
                    return width > 0 && height > 0 ? new None(data, (int)height, (int)width) : new None(data);
            }
        }

        private static uint? ValueAt(byte[] data, long start, int length)
        {
            if (start < 0 || length <= 0 || start + length > data.Length)
            {
                return null;
            }
            return ByteUtilities.UnsignedValue(ByteUtilities.SubSection(data, start, length), out uint value) ? value : (uint?)null;
        }
    }
}
