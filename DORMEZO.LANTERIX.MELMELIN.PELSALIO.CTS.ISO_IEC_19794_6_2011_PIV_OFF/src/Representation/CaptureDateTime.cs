/*
 * Holds a nine-byte capture timestamp and checks each of its parts. Private properties slice Data
 * into the year (bytes 0–1), then month, day, hour, minute and second (bytes 2–6), then
 * millisecond (bytes 7–8), which matches the fixed length of 9. Test runs a PIV-specific year
 * check first, then the shared checks from month to millisecond, and last a cascading-unknown
 * check over all seven parts. DataValueContext formats the same slices through the shared
 * formatter. GetTemplate fills Data with the current time.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
	public class CaptureDateTime : Field
	{
		public CaptureDateTime()
		{
			FieldName = "Capture Date and Time";
			MinLength = 9;
			MaxLength = 9;
			SpecialType = Binary.Enumerations.eSpecial.None;
		}

		public CaptureDateTime(Byte[] data, UInt64 index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override String DataValueContext
		{
			get { return ConvertDate(); }
		}

		private Byte[] Day
		{
			get { return ByteUtilities.SubSection(Data, 3, 1); }
		}

		private Byte[] Hour
		{
			get { return ByteUtilities.SubSection(Data, 4, 1); }
		}

		private Byte[] Millisecond
		{
			get { return ByteUtilities.SubSection(Data, 7, 2); }
		}

		private Byte[] Minute
		{
			get { return ByteUtilities.SubSection(Data, 5, 1); }
		}

		private Byte[] Month
		{
			get { return ByteUtilities.SubSection(Data, 2, 1); }
		}

		private Byte[] Second
		{
			get { return ByteUtilities.SubSection(Data, 6, 1); }
		}

		private Byte[] Year
		{
			get { return ByteUtilities.SubSection(Data, 0, 2); }
		}

		public override void GetTemplate()
		{
			// Replaces any parsed bytes with the current time in the same nine-byte layout.
			Data = Library.DateTimeUtils.GetCurrentTimeAsNineByteArray();
		}

		public override void Test()
		{
			base.Test();

			if (OverrideData != null)
				return;

			// With no data there is nothing to slice, so no part checks are added.
			if (ByteUtilities.IsNullOrEmpty(Data))
				return;

			Results.Add(PivYearTest(Year));

			Results.Add(Binary.Classes.Common.CaptureDateTime.MonthTest(Month, "Month Validity"));

			Results.Add(Binary.Classes.Common.CaptureDateTime.DayTest(Day, "Day Validity"));

			Results.Add(Binary.Classes.Common.CaptureDateTime.HourTest(Hour, "Hour Validity"));

			Results.Add(Binary.Classes.Common.CaptureDateTime.MinuteTest(Minute, "Minute Validity"));

			Results.Add(Binary.Classes.Common.CaptureDateTime.SecondTest(Second, "Seconds Validity"));

			Results.Add(Binary.Classes.Common.CaptureDateTime.MillisecondTest(Millisecond, "Milliseconds Validity"));

			Results.Add(Binary.Classes.Common.CaptureDateTime.CascadingUnknownTest(Year, Month, Day, Hour, Minute, Second, Millisecond, "Cascading Unknown Values"));
		}

		/// <summary>
		/// Classifies the two-byte year. Empty input gives Error, 65535 gives Message (unassigned),
		/// 2011 through 65534 gives Ok, and anything else gives Warning. For example, 2010 (0x07DA)
		/// falls below the range and warns.
		/// </summary>
		private static Result PivYearTest(Byte[] year)
		{
			String assertion = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(09)}: Year Validity (PIV Profile)";

			if (ByteUtilities.IsNullOrEmpty(year))
			{
				return new Result(eLevel.L1, assertion, eResult.Error, "No data provided for year field");
			}

			ByteUtilities.UnsignedValue(year, out var yearValue);

			// 65535 is tested first because it lies just above the 2011–65534 range and would
			// otherwise be reported as a Warning.
			if (yearValue != 65535)
			{
				if (yearValue is >= 2011 and <= 65534)
				{
					return new Result(eLevel.L1, assertion, eResult.Ok, $"Year value {yearValue} (0x{yearValue:X4}) is within valid PIV range {2011}-{65534}");
				}

				return new Result(eLevel.L1, assertion, eResult.Warning, $"Year value {yearValue} (0x{yearValue:X4}) is outside valid PIV range {2011}-{65534} (0x{2011:X4}-0x{65534:X4})");
			}

			return new Result(eLevel.L1, assertion, eResult.Message, $"Year is unassigned (0x{65535:X4})");
		}

		private String ConvertDate()
		{
			return Binary.Classes.Common.CaptureDateTime.FormatDateTime(Year, Month, Day, Hour, Minute, Second, Millisecond);
		}
	}
}
