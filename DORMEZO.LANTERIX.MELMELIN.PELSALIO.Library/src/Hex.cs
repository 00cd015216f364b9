using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// Hexadecimal text for binary values. "Nice" strings start with 0x and use two upper-case
    /// digits per byte; a display length is given in bytes, e.g. 0x45 in 4 bytes is 0x00000045.
    /// </summary>
    public static class Hex
    {
        public static string NiceHexString(this byte[] data, int? length = null)
        {
            var digits = ByteArrayToHexString(data ?? new byte[0], string.Empty);
            return "0x" + (length.HasValue ? digits.PadLeft(length.Value * 2, '0') : digits);
        }

        /// <summary>
        /// A number as 0x hex, at least two digits, padded to length bytes when given.
        /// </summary>
        public static string NiceHexString(this ValueType value, int? length = null)
        {
            var number = value is sbyte || value is short || value is int || value is long
                ? unchecked((ulong)Convert.ToInt64(value, CultureInfo.InvariantCulture))
                : Convert.ToUInt64(value, CultureInfo.InvariantCulture);
            var digits = number.ToString("X2", CultureInfo.InvariantCulture);
            if (digits.Length % 2 == 1)
            {
                digits = "0" + digits;
            }
            return "0x" + (length.HasValue ? digits.PadLeft(length.Value * 2, '0') : digits);
        }

        public static string ByteArrayToHexString(this byte[] data, string separator = " ")
        {
            return data == null ? string.Empty : string.Join(separator ?? string.Empty, data.Select(b => b.ToString("X2", CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Reads hex text (an optional 0x, spaces or dashes between bytes ignored); null when the
        /// text is not an even number of hex digits.
        /// </summary>
        public static byte[] HexStringToByteArray(this string hex)
        {
            if (hex == null)
            {
                return null;
            }

            var digits = hex.Trim();
            if (digits.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                digits = digits.Substring(2);
            }
            digits = new string(digits.Where(c => !char.IsWhiteSpace(c) && c != '-').ToArray());

            if (digits.Length % 2 != 0 || !digits.All(Uri.IsHexDigit))
            {
                return null;
            }

            var result = new byte[digits.Length / 2];
            for (var i = 0; i < result.Length; i++)
            {
                result[i] = byte.Parse(digits.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// How many hex digits the text holds (an optional 0x and white space not counted), e.g.
        /// "0A FF" holds 4.
        /// </summary>
        public static int HexStringLengthInNibbles(string hex)
        {
            var digits = (hex ?? string.Empty).Trim();
            if (digits.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                digits = digits.Substring(2);
            }
            return digits.Count(c => !char.IsWhiteSpace(c));
        }

        /// <summary>
        /// Value of hex text such as "1F" (31); 0 when it does not parse.
        /// </summary>
        public static uint HexStringToNumber(string hex)
        {
            Ascii.AsciiEncodedHexStringToUint(hex, out uint value);
            return value;
        }

        public static string UintToHexString(uint value, int? length = null)
        {
            return NiceHexString(value, length);
        }

        /// <summary>
        /// A code point in Unicode notation, e.g. 11 gives U+000B.
        /// </summary>
        public static string IntToUnicodePointString(int codePoint)
        {
            return "U+" + codePoint.ToString("X4", CultureInfo.InvariantCulture);
        }
    }
}
