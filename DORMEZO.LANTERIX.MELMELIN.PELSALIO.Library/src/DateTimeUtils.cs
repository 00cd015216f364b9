using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// Formatting dates and times.
    /// </summary>
    public static class DateTimeUtils
    {
        /// <summary>
        /// Generate a byte[] of the current time.
        /// </summary>
        /// <returns>byte[]</returns>
        public static byte[] GetCurrentTimeAsEightByteArray()
        {
            // Uses UTC, matching the 'Z' marker at the end of the eight-byte layout.
            return TimeAsEightByteArray(DateTime.UtcNow);
        }

        /// <summary>
        /// Generate a byte[] of the current time with milliseconds
        /// </summary>
        /// <returns></returns>
        public static byte[] GetCurrentTimeAsNineByteArray()
        {
            // Local time as well; the nine-byte layout has no 'Z' marker, and its last two bytes
            // hold milliseconds.
            return TimeAsNineByteArray(DateTime.Now);
        }

        /// <summary>
        /// Generate a byte[] of the validity period.
        /// </summary>
        /// <returns>byte[]</returns>
        public static byte[] GetValidityPeriodOfOneYear()
        {
            // Reads the clock once so both ends of the period come from the same instant.
            var now = DateTime.UtcNow;
            // AddYears keeps month and day where it can; from Feb 29 it moves to Feb 28 of the
            // next year.
            var then = now.AddYears(1);
            var nowBytes = TimeAsEightByteArray(now);
            var thenBytes = TimeAsEightByteArray(then);
            // The result is always 16 bytes: the eight-byte start time followed by the eight-byte
            // end time.
            var valPeriod = new List<byte>();
            valPeriod.AddRange(nowBytes);
            valPeriod.AddRange(thenBytes);
            return valPeriod.ToArray();
        }

        /// <summary>
        /// Determines whether [is local date] [the specified STR].
        /// yyyyMMdd
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalDate(string str)
        {
            // Needs exactly eight digits, such as "20240131"; a null or empty string returns
            // false.
            return DateParse(str, "yyyyMMdd");
        }

        /// <summary>
        /// Determines whether [is local date] [the specified array].
        /// yyyyMMdd (LocalDate)
        /// </summary>
        /// <param name="array">The array.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalDate(byte[] array)
        {
            // The bytes are turned into a string first, so the same format rules apply as for the
            // string overload.
            string str = Ascii.ToString(array);
            return IsLocalDate(str);
        }

        /// <summary>
        /// Determines whether [is local date time] [the specified STR].
        /// yyyyMMddHHmmss
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalDateTime(string str)
        {
            return DateParse(str, "yyyyMMddHHmmss");
        }

        /// <summary>
        /// Determines whether [is local date time latent work station] [the specified STR date].
        /// </summary>
        /// <param name="strDate">The STR date.</param>
        /// <param name="strTime">The STR time.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalDateTimeLatentWorkStation(string strDate, string strTime)
        {
            // Expects a date such as "M/d/yyyy" and a time such as "H:mm:ss"; anything without
            // exactly three parts on either side fails.
            string[] partsDate = strDate.Split(new[] { '/' });
            string[] partsTime = strTime.Split(new[] { ':' });
            if (partsDate.Length != 3 || partsTime.Length != 3)
            {
                return false;
            }
            //add leading '0' when the month and day less than 2 digits
            //year always 4 digits
            //MM/dd/yyyy HH:mm:ss
            if (partsDate[0].Length < 2)
            {
                partsDate[0] = string.Format("0{0}", partsDate[0]);
            }
            if (partsDate[1].Length < 2)
            {
                partsDate[1] = string.Format("0{0}", partsDate[1]);
            }
            // Only the hour is padded; minutes and seconds must already be two digits, so "9:5:00"
            // still fails.
            if (partsTime[0].Length < 2)
            {
                partsTime[0] = string.Format("0{0}", partsTime[0]);
            }
            // A null strDate or strTime throws at Split instead of returning false.
            string str = string.Format("{0}/{1}/{2} {3}:{4}:{5}", partsDate[0], partsDate[1], partsDate[2],
                partsTime[0], partsTime[1], partsTime[2]);
            return DateParse(str, "MM/dd/yyyy HH:mm:ss");
        }

        /// <summary>
        /// Determines whether [is local date time no seconds] [the specified STR].
        /// yyyyMMddHHmm
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalDateTimeNoSeconds(string str)
        {
            return DateParse(str, "yyyyMMddHHmm");
        }

        // FBI XML versions
        /// <summary>
        /// Determines whether [is local date time no seconds XML] [the specified STR].
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalDateTimeNoSecondsXml(string str)
        {
            // The 'T' is a literal between date and time, e.g. "2024-01-31T13:45".
            return DateParse(str, "yyyy-MM-ddTHH:mm");
        }

        /// <summary>
        /// Determines whether [is local date time XML] fbi compliant [the specified STR].
        /// yyyy-MM-ddTHH:mm:ss
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalDateTimeXml(string str)
        {
            return DateParse(str, "yyyy-MM-ddTHH:mm:ss");
        }

        /// <summary>
        /// Determines whether [is local date XML] [the specified STR].
        /// yyyy-MM-dd (LocalDate)
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalDateXml(string str)
        {
            return DateParse(str, "yyyy-MM-dd");
        }

        /// <summary>
        /// Determines whether [is local day] [the specified STR].
        /// dd (LocalDay)
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalDay(string str)
        {
            // Checks only that the value is a valid two-digit day from 01 to 31, with no month to
            // test against.
            return DateParse(str, "dd");
        }

        /// <summary>
        /// Determines whether [is local month] [the specified STR].
        /// MM
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalMonth(string str)
        {
            return DateParse(str, "MM");
        }

        /// <summary>
        /// Determines whether [is local time no seconds] [the specified STR].
        /// HHmm
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalTimeNoSeconds(string str)
        {
            // Uses a 24-hour clock, so "2359" passes and "2400" fails.
            return DateParse(str, "HHmm");
        }

        /// <summary>
        /// Determines whether [is local year] [the specified STR].
        /// yyyy (LocalYear)
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalYear(string str)
        {
            return DateParse(str, "yyyy");
        }

        /// <summary>
        /// Determines whether [is local year month XML] [the specified STR].
        /// yyyy-MM
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalYearMonthXml(string str)
        {
            return DateParse(str, "yyyy-MM");
        }

        /// <summary>
        /// Determines whether [is local year XML] [the specified STR].
        /// yyyy
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsLocalYearXml(string str)
        {
            return DateParse(str, "yyyy");
        }

        /// <summary>
        /// Determines whether [is UTC] [the specified STR].
        /// yyyyMMddHHmmssZ (UTC)
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsUTC(string str)
        {
            // Checks the trailing 'Z' up front, because in a custom format 'Z' is not a time-zone
            // specifier and is matched as a literal character.
            if (string.IsNullOrEmpty(str) || str[str.Length - 1] != 'Z')
            {
                return false;
            }
            return DateParse(str, "yyyyMMddHHmmssZ");
        }

        /// <summary>
        /// Determines whether [is UTC] [the specified array].
        /// yyyyMMddHHmmssZ (UTC)
        /// </summary>
        /// <param name="array">The array.</param>
        /// <returns>Boolean</returns>
        public static bool IsUTC(byte[] array)
        {
            // The bytes must spell out ASCII text, e.g. "20240131134500Z"; the packed binary
            // layout from TimeAsEightByteArray does not match.
            string str = Ascii.ToString(array);
            return IsUTC(str);
        }

        /// <summary>
        /// Determines whether [is UTC regex check] [the specified STR].
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsUTCRegexCheck(string str)
        {
            // Match is not anchored, so text before or after a valid timestamp still passes. It
            // allows optional fractional seconds and either 'Z' or an offset, with or without a
            // colon (+05:00 or +0500).
            if (string.IsNullOrEmpty(str) || !Regex.Match(str,
                @"\d{4}-(?:0[1-9]|1[0-2])-(?:0[1-9]|[1-2]\d|3[0-1])T(?:[0-1]\d|2[0-3]):[0-5]\d:[0-5]\d(?:\.\d+|)(?:Z|(?:\+|\-)(?:\d{2}):?(?:\d{2}))"
                ).Success)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines whether [is valid date time no format] [the specified STR].
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsValidDateTimeNoFormat(string str)
        {
            DateTime datetime;
            // Parses loosely with the current culture, so what passes can differ from one machine
            // to another.
            if (!DateTime.TryParse(str, out datetime))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines whether [is UTC XML] [the specified STR].
        /// yyyy-MM-ddTHH:mm:ssZ (UTC)
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <returns>Boolean</returns>
        public static bool IsUTCXml(string str)
        {
            // As in IsUTC, the 'Z' is checked separately before the exact parse.
            if (string.IsNullOrEmpty(str) || str[str.Length - 1] != 'Z')
            {
                return false;
            }
            return DateParse(str, "yyyy-MM-ddTHH:mm:ssZ");
        }

        /// <summary>
        /// Generate a byte[] of the desired time.
        /// </summary>
        /// <param name="now">The now.</param>
        /// <returns>
        /// byte[]
        /// </returns>
        public static byte[] TimeAsEightByteArray(DateTime now)
        {
            // Layout: 2 bytes year, 1 each for month, day, hour, minute and second, then ASCII
            // 'Z', 8 bytes in all. Byte order and the meaning of the length come from
            // ByteUtilities.UintToByteArray.
            var time = new List<byte>();
            time.AddRange(ByteUtilities.UintToByteArray((uint)now.Year, 2)); // integer representation of year
            time.AddRange(ByteUtilities.UintToByteArray((uint)now.Month, 1)); // integer representation of month
            time.AddRange(ByteUtilities.UintToByteArray((uint)now.Day, 1)); // integer representation of day
            time.AddRange(ByteUtilities.UintToByteArray((uint)now.Hour, 1)); // integer representation of hour (Z time)
            time.AddRange(ByteUtilities.UintToByteArray((uint)now.Minute, 1)); // integer representation of minute
            time.AddRange(ByteUtilities.UintToByteArray((uint)now.Second, 1)); // integer representation of second
            time.Add((byte)'Z'); // zulu time
            return time.ToArray();
        }

        /// <summary>
        /// Times as nine byte array.
        /// </summary>
        /// <param name="now">The now.</param>
        /// <returns></returns>
        public static byte[] TimeAsNineByteArray(DateTime now)
        {
            // Same first seven bytes as the eight-byte layout, then 2 bytes of milliseconds (0 to
            // 999) in place of the 'Z', 9 bytes in all.
            var time = new List<byte>();
            time.AddRange(ByteUtilities.UintToByteArray((uint)now.Year, 2)); // integer representation of year
            time.AddRange(ByteUtilities.UintToByteArray((uint)now.Month, 1)); // integer representation of month
            time.AddRange(ByteUtilities.UintToByteArray((uint)now.Day, 1)); // integer representation of day
            time.AddRange(ByteUtilities.UintToByteArray((uint)now.Hour, 1)); // integer representation of hour (Z time)
            time.AddRange(ByteUtilities.UintToByteArray((uint)now.Minute, 1)); // integer representation of minute
            time.AddRange(ByteUtilities.UintToByteArray((uint)now.Second, 1)); // integer representation of second
            time.AddRange(ByteUtilities.UintToByteArray((uint)now.Millisecond, 2)); // integer representation of millisec
            return time.ToArray();
        }

        /// <summary>
        /// Parses the specified STR.
        /// </summary>
        /// <param name="str">The STR.</param>
        /// <param name="format">The format.</param>
        /// <returns>Boolean</returns>
        private static bool DateParse(string str, string format)
        {
            // Invariant culture keeps the separators and digits the same on every machine.
            CultureInfo provider = CultureInfo.InvariantCulture;
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            DateTime result;
            // DateTimeStyles.None rejects leading or trailing whitespace, so " 20240131" fails.
            return DateTime.TryParseExact(str, format, provider, DateTimeStyles.None, out result);
        }
    }
}
