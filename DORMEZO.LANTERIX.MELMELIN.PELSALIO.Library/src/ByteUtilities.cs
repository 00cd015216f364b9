using System;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// Reads and builds binary values. Every multi-byte number is big-endian (most significant
    /// byte first), as the binary records store them.
    /// </summary>
    public static class ByteUtilities
    {
        public static bool IsNullOrEmpty(this IList<byte> data)
        {
            return data == null || data.Count == 0;
        }

        public static bool HasBytes(this IList<byte> data, uint index, uint count = 1)
        {
            return data != null && (ulong)index + count <= (ulong)data.Count;
        }

        /// <summary>
        /// Unsigned value of one to four bytes; false for no data or more than four bytes.
        /// </summary>
        public static bool UnsignedValue(this IList<byte> data, out uint value)
        {
            value = 0;
            if (IsNullOrEmpty(data) || data.Count > sizeof(uint))
            {
                return false;
            }

            foreach (var b in data)
            {
                value = (value << 8) | b;
            }
            return true;
        }

        public static uint UnsignedValue(this IList<byte> data)
        {
            UnsignedValue(data, out uint value);
            return value;
        }

        /// <summary>
        /// Unsigned value of one to eight bytes; false for no data or more than eight bytes.
        /// </summary>
        public static bool ULongValue(this IList<byte> data, out ulong value)
        {
            value = 0;
            if (IsNullOrEmpty(data) || data.Count > sizeof(ulong))
            {
                return false;
            }

            foreach (var b in data)
            {
                value = (value << 8) | b;
            }
            return true;
        }

        /// <summary>
        /// Unsigned value of one to eight bytes held in a long.
        /// </summary>
        public static bool LongValue(this IList<byte> data, out long value)
        {
            var ok = ULongValue(data, out ulong uValue);
            value = (long)uValue;
            return ok;
        }

        public static long LongValue(this IList<byte> data)
        {
            LongValue(data, out long value);
            return value;
        }

        /// <summary>
        /// Two's-complement value of one to four bytes (0xFF reads as -1).
        /// </summary>
        public static bool SignedValue(this IList<byte> data, out int value)
        {
            value = 0;
            if (!UnsignedValue(data, out uint uValue))
            {
                return false;
            }

            var bits = data.Count * 8;
            value = bits == 32 ? (int)uValue : (int)(uValue << (32 - bits)) >> (32 - bits);
            return true;
        }

        public static int SignedValue(this IList<byte> data)
        {
            SignedValue(data, out int value);
            return value;
        }

        /// <summary>
        /// As DoubleValue; false for no data or more than eight bytes.
        /// </summary>
        public static bool DoubleValue(this IList<byte> data, out double value)
        {
            value = DoubleValue(data);
            return !IsNullOrEmpty(data) && data.Count <= sizeof(double);
        }

        /// <summary>
        /// Four bytes read as an IEEE single, eight as an IEEE double; other lengths as an unsigned
        /// integer.
        /// </summary>
        public static double DoubleValue(this IList<byte> data)
        {
            if (IsNullOrEmpty(data))
            {
                return 0;
            }

            var bytes = data.ToArray();
            if (bytes.Length == sizeof(float) || bytes.Length == sizeof(double))
            {
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(bytes);
                }
                return bytes.Length == sizeof(float) ? BitConverter.ToSingle(bytes, 0) : BitConverter.ToDouble(bytes, 0);
            }

            ULongValue(data, out ulong value);
            return value;
        }

        public static byte SingleByte(IList<byte> data, int index)
        {
            return data[index];
        }

        /// <summary>
        /// The length bytes from index on. A slice that runs past the end of data comes back
        /// shorter, cut at the end (so a length of uint.MaxValue takes the rest), and empty when
        /// index is past the end; allowShort, which callers state either way, changes nothing.
        /// </summary>
        public static byte[] SubSection(this IList<byte> data, long index, long length, bool allowShort = false)
        {
            if (index < 0 || length < 0)
            {
                return new byte[0];
            }
            return SubSection(data, (ulong)index, (ulong)length, allowShort);
        }

        public static byte[] SubSection(this IList<byte> data, ulong index, ulong length, bool allowShort = false)
        {
            var count = data == null ? 0UL : (ulong)data.Count;
            if (index >= count)
            {
                return new byte[0];
            }

            var take = Math.Min(length, count - index);
            var result = new byte[take];
            for (ulong i = 0; i < take; i++)
            {
                result[i] = data[(int)(index + i)];
            }
            return result;
        }

        /// <summary>
        /// Big-endian bytes of value in exactly length bytes (high bytes dropped); a length of 0 or
        /// less gives the fewest bytes that hold the value (at least one).
        /// </summary>
        public static byte[] UintToByteArray(ulong value, int length)
        {
            if (length <= 0)
            {
                length = 1;
                while (length < sizeof(ulong) && (value >> (8 * length)) != 0)
                {
                    length++;
                }
            }

            var result = new byte[length];
            for (var i = length - 1; i >= 0; i--)
            {
                result[i] = (byte)(value & 0xFF);
                value >>= 8;
            }
            return result;
        }

        public static byte[] UintToByteArray(uint value, int length)
        {
            return UintToByteArray((ulong)value, length);
        }

        /// <summary>
        /// Two's-complement big-endian bytes of value in length bytes.
        /// </summary>
        public static byte[] IntToByteArray(long value, int length)
        {
            return UintToByteArray(unchecked((ulong)value), length);
        }

        /// <summary>
        /// Every byte value from start to end, both included.
        /// </summary>
        public static byte[] ByteArrayFromRange(int start, int end)
        {
            return Enumerable.Range(start, Math.Max(0, end - start + 1)).Select(b => (byte)b).ToArray();
        }

        public static bool ArraysAreEqual(IList<byte> first, IList<byte> second)
        {
            if (first == null || second == null)
            {
                return first == null && second == null;
            }
            return first.SequenceEqual(second);
        }

        /// <summary>
        /// Index where query first occurs in data, or null.
        /// </summary>
        public static uint? FirstIndexOfQuery(this IList<byte> data, IList<byte> query)
        {
            if (IsNullOrEmpty(data) || IsNullOrEmpty(query))
            {
                return null;
            }

            for (var i = 0; i + query.Count <= data.Count; i++)
            {
                var match = true;
                for (var j = 0; j < query.Count && match; j++)
                {
                    match = data[i + j] == query[j];
                }
                if (match)
                {
                    return (uint)i;
                }
            }
            return null;
        }
    }
}
