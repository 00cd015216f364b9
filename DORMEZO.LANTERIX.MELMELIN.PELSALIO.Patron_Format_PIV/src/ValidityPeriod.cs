using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Patron_Format_PIV.Fields
{
	/// <summary>
	/// Summary description for ValidityPeriod.
	/// </summary>
	public class ValidityPeriod : Field
	{
		/// <summary>
		/// ValidityPeriod
		/// </summary>
		public ValidityPeriod() : base()
		{
			FieldName = "Validity Period";
			// The record holds two eight-byte timestamps back to back, start then end, so the
			// field is fixed at sixteen bytes.
			MinLength = 16;
			MaxLength = 16;
			SpecialType = eSpecial.TypeA;
		}

		/// <summary>
		/// ValidityPeriod
		/// </summary>
		/// <param name="data"></param>
		/// <param name="index"></param>
		public ValidityPeriod(byte[] data, ulong index) : this()
		{
			// Parse reads the field from the record at the given offset, using the length set by
			// the parameterless constructor.
			Data = Parse(data, index);
		}

		#region Tests

		/// <summary>
		/// Test
		/// </summary>
		public override void Test()
		{
			base.Test();
			// When data has been overridden, the byte-level checks below are skipped and only the
			// base checks apply.
			if (OverrideData != null)
				return;
			// An empty field adds no results, so the fixed offsets below are read only when data
			// is present.
			if (ByteUtilities.IsNullOrEmpty(Data))
				return;
			IList<byte> data = Data;
			// Each timestamp is laid out as two year bytes, then month, day, hour, minute, second
			// and a zone marker byte.
			IList<byte> start_date = ByteUtilities.SubSection(data, 0, 2);
			byte start_month = ByteUtilities.SingleByte(data, 2);
			byte start_day = ByteUtilities.SingleByte(data, 3);
			byte start_hour = ByteUtilities.SingleByte(data, 4);
			byte start_minute = ByteUtilities.SingleByte(data, 5);
			byte start_second = ByteUtilities.SingleByte(data, 6);
			byte start_z = ByteUtilities.SingleByte(data, 7);
			// Every timestamp adds seven results in a fixed order, so each half adds seven entries
			// and the whole field adds fourteen.
			Results.Add(YearTest(start_date, "Start Date"));
			Results.Add(MonthTest(start_month, "Start Date"));
			Results.Add(DayTest(start_day, "Start Date"));
			Results.Add(HourTest(start_hour, "Start Date"));
			Results.Add(MinuteTest(start_minute, "Start Date"));
			Results.Add(SecondTest(start_second, "Start Date"));
			Results.Add(ZTest(start_z, "Start Date"));
			// The end timestamp uses the same layout shifted by eight bytes, for example the end
			// month is at offset 10.
			IList<byte> end_date = ByteUtilities.SubSection(data, 8, 2);
			byte end_month = ByteUtilities.SingleByte(data, 10);
			byte end_day = ByteUtilities.SingleByte(data, 11);
			byte end_hour = ByteUtilities.SingleByte(data, 12);
			byte end_minute = ByteUtilities.SingleByte(data, 13);
			byte end_second = ByteUtilities.SingleByte(data, 14);
			byte end_z = ByteUtilities.SingleByte(data, 15);
			Results.Add(YearTest(end_date, "End Date"));
			Results.Add(MonthTest(end_month, "End Date"));
			Results.Add(DayTest(end_day, "End Date"));
			Results.Add(HourTest(end_hour, "End Date"));
			Results.Add(MinuteTest(end_minute, "End Date"));
			Results.Add(SecondTest(end_second, "End Date"));
			Results.Add(ZTest(end_z, "End Date"));
		}

		/// <summary>
		/// A. Shall consist of 2 BCD characters to encode the last two digits of the year.
		/// </summary>
		/// <param name="year"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public static Result YearTest(IList<byte> year, string message)
		{
			// A year of two zero bytes is reported as not tested, and any other pair counts as
			// valid without checking its digits.
			if (year[0] == 0x00 && year[1] == 0x00)
				return new Result(eLevel.Entry, "Year Test", eResult.NOT_TESTED, message);
			return new Result(eLevel.Entry, "Year Test", eResult.VALID, message);
		}

		/// <summary>
		/// B.1 Months shall be encoded as a single binary number from 0x01 – 0x0C representing January – December.
		/// B.2 Shall not contain any extraneous characters or leading zeroes.
		/// C. An XX indicates that the month is unassigned and this field shall be ignored.
		/// </summary>
		/// <param name="month"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public static Result MonthTest(byte month, string message)
		{
			// The byte 0xFF marks an unassigned month and is checked before the range test, so it
			// reports Unassigned rather than not tested.
			if (month == 0xFF)
				return new Result(eLevel.Entry, "Month Test", eResult.Unassigned, "Unassigned");
			if (month >= 0x01 && month <= 0x0C)
				return new Result(eLevel.Entry, "Month Test", eResult.VALID, message);
			// A value outside 1 to 12 is reported as not tested, not as invalid.
			return new Result(eLevel.Entry, "Month Test", eResult.NOT_TESTED, message);
		}

		/// <summary>
		/// A. Days shall be binary encoded as a number from 0x01 – 0x1F representing day numbers 1-31 of the month as specified in the <MONTH> field.
		/// B. Shall not contain any extraneous characters or leading zeroes.  
		/// C. An XX indicates that the day is unassigned and this field shall be ignored.
		/// </summary>
		/// <param name="day"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public static Result DayTest(byte day, string message)
		{
			if (day == 0xFF)
				return new Result(eLevel.Entry, "Day Test", eResult.Unassigned, "Unassigned");
			// The range check does not use the month, so day 31 counts as valid in February.
			if (day >= 0x01 && day <= 0x1F)
				return new Result(eLevel.Entry, "Day Test", eResult.VALID, message);
			return new Result(eLevel.Entry, "Day Test", eResult.NOT_TESTED, message);
		}

		/// <summary>
		/// A. Clock times shall be encoded as a number in the local clock of the card issuer corresponding to the number of whole hours since local midnight. 
		/// B. Local times shall be number between 0x00 and 0x17 corresponding to a 24 hour clock.  
		/// C. Time shall not contain any extraneous characters or leading zeroes.  
		/// D. An XX indicates that the hours is unassigned and this field shall be ignored.
		/// </summary>
		/// <param name="hour"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public static Result HourTest(byte hour, string message)
		{
			if (hour == 0xFF)
				return new Result(eLevel.Entry, "Hour Test", eResult.Unassigned, "Unassigned");
			// Zero is valid here because hours count from midnight, so the range is 0 to 23.
			if (hour >= 0x00 && hour <= 0x17)
				return new Result(eLevel.Entry, "Hour Test", eResult.VALID, message);
			return new Result(eLevel.Entry, "Hour Test", eResult.NOT_TESTED, message);
		}

		/// <summary>
		/// A. Clock times shall be encoded as a number in the local clock of the card issuer corresponding to the number of whole minutes since local midnight.
		/// B. Local times shall be number between 0 and 59.  
		/// C. Time shall not contain any extraneous characters or leading zeroes.  
		/// D. An XX indicates that the minutes is unassigned and this field shall be ignored.
		/// </summary>
		/// <param name="minute"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public static Result MinuteTest(byte minute, string message)
		{
			if (minute == 0xFF)
				return new Result(eLevel.Entry, "Minute Test", eResult.Unassigned, "Unassigned");
			// The upper bound is written in decimal, so 59 is the same as 0x3B.
			if (minute >= 0x00 && minute <= 59)
				return new Result(eLevel.Entry, "Minute Test", eResult.VALID, message);
			return new Result(eLevel.Entry, "Minute Test", eResult.NOT_TESTED, message);
		}

		/// <summary>
		/// A. Clock times shall be encoded as a number in the local clock of the Card Issuer corresponding to the number of whole seconds since local midnight.
		/// B. Local times shall be number between 0 and 59.  
		/// C. Time shall not contain any extraneous characters or leading zeroes.  
		/// D. An XX indicates that the seconds is unassigned and this field shall be ignored.
		/// </summary>
		/// <param name="second"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public static Result SecondTest(byte second, string message)
		{
			if (second == 0xFF)
				return new Result(eLevel.Entry, "Seconds Test", eResult.Unassigned, "Unassigned");
			if (second >= 0x00 && second <= 59)
				return new Result(eLevel.Entry, "Seconds Test", eResult.VALID, message);
			return new Result(eLevel.Entry, "Seconds Test", eResult.NOT_TESTED, message);
		}

		/// <summary>
		/// Z.  The value of 0x5A shall be used to indicate that the time is relative to UTC. All other values are undefined.
		/// </summary>
		/// <param name="z"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public static Result ZTest(byte z, string message)
		{
			// Only the single byte 0x5A counts as valid, and any other value is reported as not
			// tested.
			if (z != 0x5A)
				return new Result(eLevel.Entry, "Z Test", eResult.NOT_TESTED, message);
			return new Result(eLevel.Entry, "Z Test", eResult.VALID, message);
		}

		#endregion

		/// <summary>
		/// GetTemplate
		/// </summary>
		public override void GetTemplate()
		{
			// The template replaces Data with a full sixteen-byte period that runs for one year.
			Data = DateTimeUtils.GetValidityPeriodOfOneYear();
		}
	}
}
