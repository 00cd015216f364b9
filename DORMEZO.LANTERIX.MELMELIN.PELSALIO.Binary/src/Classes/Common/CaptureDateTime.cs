using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Common
{
	/// <summary>
	/// Provides validation and tests for binary encoded date and time values.
	/// </summary>
	public static class CaptureDateTime
	{
		/// <summary>
		/// Maximum valid day (31).
		/// </summary>
		private const uint MaxDay = 31;
		/// <summary>
		/// Maximum valid hour (23).
		/// </summary>
		private const uint MaxHour = 23;
		/// <summary>
		/// Maximum valid millisecond (999).
		/// </summary>
		private const uint MaxMillisecond = 999;
		/// <summary>
		/// Maximum valid minute (59).
		/// </summary>
		private const uint MaxMinute = 59;
		/// <summary>
		/// Maximum valid month (12).
		/// </summary>
		private const uint MaxMonth = 12;
		/// <summary>
		/// Maximum valid second (59).
		/// </summary>
		private const uint MaxSecond = 59;
		/// <summary>
		/// Maximum valid year (65534).
		/// </summary>
		private const uint MaxYear = 65534;

		/// <summary>
		/// Minimum valid day (1).
		/// </summary>
		private const uint MinDay = 1;
		/// <summary>
		/// Minimum valid hour (0).
		/// </summary>
		private const uint MinHour = 0;
		/// <summary>
		/// Minimum valid millisecond (0).
		/// </summary>
		private const uint MinMillisecond = 0;
		/// <summary>
		/// Minimum valid minute (0).
		/// </summary>
		private const uint MinMinute = 0;
		/// <summary>
		/// Minimum valid month (1).
		/// </summary>
		private const uint MinMonth = 1;
		/// <summary>
		/// Minimum valid second (0).
		/// </summary>
		private const uint MinSecond = 0;
		/// <summary>
		/// Minimum valid year (1).
		/// </summary>
		private const uint MinYear = 1;

		/// <summary>
		/// Represents an unassigned day, month, hour, minute, or second (0xFF).
		/// </summary>
		private const byte UnassignedByte = 0xFF;
		/// <summary>
		/// Represents an unassigned millisecond (0xFFFF).
		/// </summary>
		private const ushort UnassignedMillisecond = 0xFFFF;
		/// <summary>
		/// Represents an unassigned year (0xFFFF).
		/// </summary>
		private const ushort UnassignedYear = 0xFFFF;

		/// <summary>
		/// Tests that once a date or time component is unassigned, all following components are unassigned too.
		/// </summary>
		/// <param name="year">The year byte array.</param>
		/// <param name="month">The month byte array.</param>
		/// <param name="day">The day byte array.</param>
		/// <param name="hour">The hour byte array.</param>
		/// <param name="minute">The minute byte array.</param>
		/// <param name="second">The second byte array.</param>
		/// <param name="millisecond">The millisecond byte array.</param>
		/// <param name="testNamePrefix">The test name prefix.</param>
		/// <returns>The test result for the cascading unknown values rule.</returns>
		public static Result CascadingUnknownTest(byte[] year, byte[] month, byte[] day, byte[] hour, byte[] minute, byte[] second, byte[] millisecond, string testNamePrefix = "Cascading Unknown Values")
		{
			// Convert to unsigned values
			_ = ByteUtilities.UnsignedValue(year, out uint yr);
			// Return values are discarded, so each component is judged only by the value left in
			// the out parameter.
			_ = ByteUtilities.UnsignedValue(month, out uint mt);
			_ = ByteUtilities.UnsignedValue(day, out uint ds);
			_ = ByteUtilities.UnsignedValue(hour, out uint hr);
			_ = ByteUtilities.UnsignedValue(minute, out uint mn);
			_ = ByteUtilities.UnsignedValue(second, out uint sc);
			_ = ByteUtilities.UnsignedValue(millisecond, out uint ms);

			// Array of values and their unassigned statuses in order
			(string Name, bool Unassigned)[] components =
				[("Year", yr == UnassignedYear),
					("Month", mt == UnassignedByte),
					("Day", ds == UnassignedByte),
					("Hour", hr == UnassignedByte),
					("Minute", mn == UnassignedByte),
					("Second", sc == UnassignedByte),
					("Millisecond", ms == UnassignedYear)];

			// Check for invalid cascade - an assigned value after an unassigned one
			bool foundUnassigned = false;
			// Components are checked in order from year to millisecond; the first assigned value
			// after an unassigned one fails the test. For example, an unassigned month with an
			// assigned day gives an Error naming Day and Month.
			for (int i = 0; i < components.Length; i++)
			{
				if (foundUnassigned && !components[i].Unassigned)
				{
					// components[i - 1] is the component just before, which is not always the
					// first unassigned one; i is at least 1 here because foundUnassigned is false
					// on the first pass.
					return new Result(eLevel.L2, testNamePrefix, eResult.Error, $"{components[i].Name} is assigned but {components[i - 1].Name} was unassigned. All subsequent components must be unassigned per specification.");
				}
				if (components[i].Unassigned)
				{
					foundUnassigned = true;
				}
			}

			// A date with every component assigned, or every component unassigned, also passes.
			return new Result(eLevel.L2, testNamePrefix, eResult.Ok, "Cascading unknown values rule is satisfied - all components after first unassigned value are also unassigned");
		}

		/// <summary>
		/// Tests if the day byte array represents a valid day value in capture date and time.
		/// </summary>
		/// <param name="day">The day byte array.</param>
		/// <param name="testNamePrefix">The test name prefix.</param>
		/// <returns>The test result for the day value.</returns>
		public static Result DayTest(byte[] day, string testNamePrefix = "Day Validity")
		{
			// Empty or missing data is Critical rather than Error, since no value can be judged.
			if (ByteUtilities.IsNullOrEmpty(day))
			{
				return new Result(eLevel.L3, testNamePrefix, eResult.Critical, "No data provided for day field");
			}

			_ = ByteUtilities.UnsignedValue(day, out uint unsigned);

			// The unassigned marker is tested before the range, so 0xFF yields a Warning and not
			// an out-of-range Error.
			if (unsigned != UnassignedByte)
			{
				// Zero is an Error for day, since the range starts at 1; no check is made against
				// the length of the given month.
				if (unsigned >= MinDay && unsigned <= MaxDay)
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Ok, $"Day value {unsigned} is within valid range {MinDay}-{MaxDay}");
				}
				else
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Error, $"Day value {unsigned} (0x{unsigned:X2}) is outside valid range {MinDay}-{MaxDay} (0x{MinDay:X2}-0x{MaxDay:X2})");
				}
			}

			return new Result(eLevel.L3, testNamePrefix, eResult.Warning, $"Day is unassigned (0x{UnassignedByte:X2})");
		}

		/// <summary>
		/// Formats the date and time components into a human-readable string.
		/// </summary>
		public static string FormatDateTime(byte[] year, byte[] month, byte[] day,
			byte[] hour, byte[] minute, byte[] second, byte[] millisecond)
		{
			// Convert byte arrays to values
			_ = ByteUtilities.UnsignedValue(year, out uint yr);
			_ = ByteUtilities.UnsignedValue(month, out uint mt);
			_ = ByteUtilities.UnsignedValue(day, out uint ds);
			_ = ByteUtilities.UnsignedValue(hour, out uint hr);
			_ = ByteUtilities.UnsignedValue(minute, out uint mn);
			_ = ByteUtilities.UnsignedValue(second, out uint sc);
			_ = ByteUtilities.UnsignedValue(millisecond, out uint ms);

			// Handle unknown values
			string yearStr = yr == UnassignedYear ? "Unknown" : $"{yr:0000}";
			string monthStr = mt == UnassignedByte ? "Unknown" : $"{mt:00}";
			string dayStr = ds == UnassignedByte ? "Unknown" : $"{ds:00}";
			string hourStr = hr == UnassignedByte ? "Unknown" : $"{hr:00}";
			string minuteStr = mn == UnassignedByte ? "Unknown" : $"{mn:00}";
			string secondStr = sc == UnassignedByte ? "Unknown" : $"{sc:00}";
			// The millisecond marker equals the year marker, 0xFFFF, so comparing against
			// UnassignedYear gives the same result as UnassignedMillisecond.
			string millisecondStr = ms == UnassignedYear ? "Unknown" : $"{ms:000}";

			// Build ISO date format
			string isoDate = yr == UnassignedYear ? "Unknown" : $"{yearStr}-{monthStr}-{dayStr}T{hourStr}:{minuteStr}:{secondStr}.{millisecondStr}";

			// The first line is the combined ISO form, followed by one line per component.
			string[] lineArray = [isoDate, $"Year: {yearStr}", $"Month: {monthStr}", $"Day: {dayStr}", $"Hour: {hourStr}",
				$"Minute: {minuteStr}", $"Second: {secondStr}", $"Millisecond: {millisecondStr}"];

			// Format as a structured string
			return string.Join(Environment.NewLine, lineArray);
		}

		/// <summary>
		/// Tests if the hour byte array represents a valid hour value in capture date and time.
		/// </summary>
		/// <param name="hour">The hour byte array.</param>
		/// <param name="testNamePrefix">The test name prefix.</param>
		/// <returns>The test result for the hour value.</returns>
		public static Result HourTest(byte[] hour, string testNamePrefix = "Hour Validity")
		{
			if (ByteUtilities.IsNullOrEmpty(hour))
			{
				return new Result(eLevel.L3, testNamePrefix, eResult.Critical, "No data provided for hour field");
			}

			_ = ByteUtilities.UnsignedValue(hour, out uint unsigned);

			if (unsigned != UnassignedByte)
			{
				// Only the upper bound is checked, as the minimum is zero and the value is
				// unsigned.
				if (unsigned <= MaxHour)
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Ok, $"Hour value {unsigned} is within valid range {MinHour}-{MaxHour}");
				}
				else
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Error, $"Hour value {unsigned} (0x{unsigned:X2}) exceeds maximum {MaxHour} (0x{MaxHour:X2}). Valid range is {MinHour}-{MaxHour}");
				}
			}

			return new Result(eLevel.L3, testNamePrefix, eResult.Warning, $"Hour is unassigned (0x{UnassignedByte:X2})");
		}

		/// <summary>
		/// Tests if the millisecond byte array represents a valid millisecond value.
		/// </summary>
		/// <param name="millisecond">The millisecond byte array.</param>
		/// <param name="testNamePrefix">The test name prefix.</param>
		/// <returns>The test result for the millisecond value.</returns>
		public static Result MillisecondTest(byte[] millisecond, string testNamePrefix = "Milliseconds Validity")
		{
			if (ByteUtilities.IsNullOrEmpty(millisecond))
			{
				return new Result(eLevel.L3, testNamePrefix, eResult.Critical, "No data provided for millisecond field");
			}

			_ = ByteUtilities.UnsignedValue(millisecond, out uint unsigned);

			// The millisecond field uses a two-byte marker, so 0xFF (255) is an ordinary value
			// here and fails the range check as greater than 999.
			if (unsigned != UnassignedMillisecond)
			{
				if (unsigned <= MaxMillisecond)
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Ok, $"Millisecond value {unsigned} is within valid range {MinMillisecond}-{MaxMillisecond}");
				}
				else
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Error, $"Millisecond value {unsigned} (0x{unsigned:X4}) exceeds maximum {MaxMillisecond} (0x{MaxMillisecond:X4}). Valid range is {MinMillisecond}-{MaxMillisecond}");
				}
			}

			return new Result(eLevel.L3, testNamePrefix, eResult.Warning, $"Milliseconds are unassigned (0x{UnassignedMillisecond:X4})");
		}

		/// <summary>
		/// Tests if the minute byte array represents a valid minute value in capture date and time.
		/// </summary>
		/// <param name="minute">The minute byte array.</param>
		/// <param name="testNamePrefix">The test name prefix.</param>
		/// <returns>The test result for the minute value.</returns>
		public static Result MinuteTest(byte[] minute, string testNamePrefix = "Minute Validity")
		{
			if (ByteUtilities.IsNullOrEmpty(minute))
			{
				return new Result(eLevel.L3, testNamePrefix, eResult.Critical, "No data provided for minute field");
			}

			_ = ByteUtilities.UnsignedValue(minute, out uint unsigned);

			if (unsigned != UnassignedByte)
			{
				if (unsigned <= MaxMinute)
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Ok, $"Minute value {unsigned} is within valid range {MinMinute}-{MaxMinute}");
				}
				else
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Error, $"Minute value {unsigned} (0x{unsigned:X2}) exceeds maximum {MaxMinute} (0x{MaxMinute:X2}). Valid range is {MinMinute}-{MaxMinute}");
				}
			}

			return new Result(eLevel.L3, testNamePrefix, eResult.Warning, $"Minute is unassigned (0x{UnassignedByte:X2})");
		}

		/// <summary>
		/// Tests if the month byte array represents a valid month value in capture date and time.
		/// </summary>
		/// <param name="month">The month byte array.</param>
		/// <param name="testNamePrefix">The test name prefix.</param>
		/// <returns>The test result for the month value.</returns>
		public static Result MonthTest(byte[] month, string testNamePrefix = "Month Validity")
		{
			if (ByteUtilities.IsNullOrEmpty(month))
			{
				return new Result(eLevel.L3, testNamePrefix, eResult.Critical, "No data provided for month field");
			}

			_ = ByteUtilities.UnsignedValue(month, out uint unsigned);

			if (unsigned != UnassignedByte)
			{
				if (unsigned >= MinMonth && unsigned <= MaxMonth)
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Ok, $"Month value {unsigned} is within valid range {MinMonth}-{MaxMonth}");
				}
				else
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Error, $"Month value {unsigned} (0x{unsigned:X2}) is outside valid range {MinMonth}-{MaxMonth} (0x{MinMonth:X2}-0x{MaxMonth:X2})");
				}
			}

			return new Result(eLevel.L3, testNamePrefix, eResult.Warning, $"Month is unassigned (0x{UnassignedByte:X2})");
		}

		/// <summary>
		/// Tests if the second byte array represents a valid second value in capture date and time.
		/// </summary>
		/// <param name="second">The second byte array.</param>
		/// <param name="testNamePrefix">The test name prefix.</param>
		/// <returns>The test result for the second value.</returns>
		public static Result SecondTest(byte[] second, string testNamePrefix = "Seconds Validity")
		{
			if (ByteUtilities.IsNullOrEmpty(second))
			{
				return new Result(eLevel.L3, testNamePrefix, eResult.Critical, "No data provided for second field");
			}

			_ = ByteUtilities.UnsignedValue(second, out uint unsigned);

			if (unsigned != UnassignedByte)
			{
				if (unsigned <= MaxSecond)
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Ok, $"Second value {unsigned} is within valid range {MinSecond}-{MaxSecond}");
				}
				else
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Error, $"Second value {unsigned} (0x{unsigned:X2}) exceeds maximum {MaxSecond} (0x{MaxSecond:X2}). Valid range is {MinSecond}-{MaxSecond}");
				}
			}

			return new Result(eLevel.L3, testNamePrefix, eResult.Warning, $"Second is unassigned (0x{UnassignedByte:X2})");
		}

		/// <summary>
		/// Tests if the year byte array represents a valid year value in capture date and time.
		/// </summary>
		/// <param name="year">The year byte array.</param>
		/// <param name="testNamePrefix">The test name prefix.</param>
		/// <returns>The test result for the year value.</returns>
		public static Result YearTest(byte[] year, string testNamePrefix = "Year Validity")
		{
			if (ByteUtilities.IsNullOrEmpty(year))
			{
				return new Result(eLevel.L3, testNamePrefix, eResult.Critical, "No data provided for year field");
			}

			_ = ByteUtilities.UnsignedValue(year, out uint unsigned);

			// Year 0 is an Error; 0xFFFF alone marks it unassigned, and 65535 is never a valid
			// year.
			if (unsigned != UnassignedYear)
			{
				if (unsigned >= MinYear && unsigned <= MaxYear)
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Ok, $"Year value {unsigned} (0x{unsigned:X4}) is within valid range {MinYear}-{MaxYear}");
				}
				else
				{
					return new Result(eLevel.L3, testNamePrefix, eResult.Error,
						$"Year value {unsigned} (0x{unsigned:X4}) is outside valid range {MinYear}-{MaxYear} (0x{MinYear:X4}-0x{MaxYear:X4})");
				}
			}

			return new Result(eLevel.L3, testNamePrefix, eResult.Warning, $"Year is unassigned (0x{UnassignedYear:X4})");
		}
	}
}
