/*
 * Holds the 9-byte capture time of a representation, read from a buffer at an index or, for a
 * template, filled from the current time. Test cuts Data at fixed offsets into year, month, day,
 * hour, minute, second and millisecond slices and adds one result for each. The part checks are
 * public and static, so they can run on slices supplied by other code. Each check returns Critical
 * for a null or empty slice. Every check except the year check returns Ok for an all-0xFF value,
 * marking it as unassigned; otherwise an in-range value gives Message and an out-of-range value
 * gives Error.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    /// <summary>
    /// 7.8.16
    /// Fixed length field 9 octets in size. This field shall contain the date and time of when the image was
    /// captured.
    /// </summary>
    /// <remarks>
    ///     All the bytes contain binary values, except for bytes 7 and 8 that are packed BCD values; byte 7 covers
    ///     hundreds and tens of milliseconds and byte 8 covers units of milliseconds.
    /// </remarks>
    public class CaptureDateTime : Field
    {
        public CaptureDateTime()
        {
            FieldName = "Capture Date and Time";
            MinLength = 9;
            MaxLength = 9;
            SpecialType = eSpecial.None;
        }

        public CaptureDateTime(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void GetTemplate()
        {
            // Uses the current time instead of AutoFix, so each template gets a fresh timestamp.
            Data = DateTimeUtils.GetCurrentTimeAsNineByteArray();
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            // Stops before slicing when Data is missing, so none of the part checks run on absent
            // data.
            if (ByteUtilities.IsNullOrEmpty(Data)) return;
            // Offsets: year is bytes 0–1, month 2, day 3, hour 4, minute 5, second 6, and
            // millisecond 7–8, which together cover the 9 bytes set by MinLength and MaxLength.
            byte[] year = ByteUtilities.SubSection(Data, 0, 2);
            byte[] month = ByteUtilities.SubSection(Data, 2, 1);
            byte[] day = ByteUtilities.SubSection(Data, 3, 1);
            byte[] hour = ByteUtilities.SubSection(Data, 4, 1);
            byte[] minute = ByteUtilities.SubSection(Data, 5, 1);
            byte[] second = ByteUtilities.SubSection(Data, 6, 1);
            byte[] millisecond = ByteUtilities.SubSection(Data, 7, 2);
            Results.Add(YearTest(year));
            Results.Add(MonthTest(month));
            Results.Add(DayTest(day));
            Results.Add(HourTest(hour));
            Results.Add(MinuteTest(minute));
            Results.Add(SecondTest(second));
            Results.Add(MillisecondTest(millisecond));
        }

        public static Result YearTest(byte[] year)
        {
            var header = string.Format("{0}: Year Test", ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(9));
            // Unlike the other parts, the year has no Unassigned case; it passes only when
            // AssertTest finds it at least 2011.
            return ByteUtilities.IsNullOrEmpty(year)
                ? new Result(eLevel.L1, header, eResult.Critical, "No Data Passed In")
                : AssertTest.GreaterThanEqual(eLevel.L1, header, year, 2011u);
        }

        public static Result MonthTest(byte[] month)
        {
            if (ByteUtilities.IsNullOrEmpty(month))
            {
                return new Result(eLevel.L1, "Month Test", eResult.Critical, "No Data Passed In");
            }
            // The 255 test comes before the range test, so an unassigned month gives Ok instead of
            // Error.
            if (month[0] == 255)
            {
                return new Result(eLevel.L1, "Month Test", eResult.Ok, "Unassigned");
            }
            // Month 0 and months 13 to 254 give Error.
            if ((month[0] < 1) || (month[0] > 12))
            {
                return new Result(eLevel.L1, "Month Test", eResult.Error, "");
            }
            return new Result(eLevel.L1, "Month Test", eResult.Message, "");
        }

        public static Result DayTest(byte[] day)
        {
            if (ByteUtilities.IsNullOrEmpty(day))
            {
                return new Result(eLevel.L1, "Day Test", eResult.Critical, "No Data Passed In");
            }
            if (day[0] == 255)
            {
                return new Result(eLevel.L1, "Day Test", eResult.Ok, "Unassigned");
            }
            // The day is not checked against the month, so day 31 with month 2 still gives
            // Message.
            if ((day[0] < 1) || (day[0] > 31))
            {
                return new Result(eLevel.L1, "Day Test", eResult.Error, "");
            }
            return new Result(eLevel.L1, "Day Test", eResult.Message, "");
        }

        public static Result HourTest(byte[] hour)
        {
            if (ByteUtilities.IsNullOrEmpty(hour))
            {
                return new Result(eLevel.L1, "Hour Test", eResult.Critical, "No Data Passed In");
            }
            if (hour[0] == 255)
            {
                return new Result(eLevel.L1, "Hour Test", eResult.Ok, "Unassigned");
            }
            // Hours 0 to 23 give Message and 24 to 254 give Error; the minute and second checks
            // follow the same pattern with a limit of 59.
            return hour[0] > 23 ? new Result(eLevel.L1, "Hour Test", eResult.Error, "") : new Result(eLevel.L1, "Hour Test", eResult.Message, "");
        }

        public static Result MinuteTest(byte[] minute)
        {
            if (ByteUtilities.IsNullOrEmpty(minute))
            {
                return new Result(eLevel.L1, "Minute Test", eResult.Critical, "No Data Passed In");
            }
            if (minute[0] == 255)
            {
                return new Result(eLevel.L1, "Minute Test", eResult.Ok, "Unassigned");
            }
            return minute[0] > 59 ? new Result(eLevel.L1, "Minute Test", eResult.Error, "") : new Result(eLevel.L1, "Minute Test", eResult.Message, "");
        }

        public static Result SecondTest(byte[] second)
        {
            if (ByteUtilities.IsNullOrEmpty(second))
            {
                return new Result(eLevel.L1, "Seconds Test", eResult.Critical, "No Data Passed In");
            }
            if (second[0] == 255)
            {
                return new Result(eLevel.L1, "Seconds Test", eResult.Ok, "Unassigned");
            }
            return second[0] > 59 ? new Result(eLevel.L1, "Seconds Test", eResult.Error, "") : new Result(eLevel.L1, "Seconds Test", eResult.Message, "");
        }

        public static Result MillisecondTest(IList<byte> millisecond)
        {
            if (ByteUtilities.IsNullOrEmpty(millisecond))
            {
                return new Result(eLevel.L1, "Milliseconds Test", eResult.Critical, "No Data Passed In");
            }
            // Both bytes must be 255 for Unassigned. A single 0xFF byte falls through to the range
            // test, where for example 0xFF,0x00 reads as 65280 and gives Error.
            if ((millisecond[0] == 255) && (millisecond[1] == 255))
            {
                return new Result(eLevel.L1, "Milliseconds Test", eResult.Ok, "Unassigned");
            }
            // The two bytes are read together as one big-endian number, limited to 999.
            if (((millisecond[0] << 8) | millisecond[1]) > 999)
            {
                // For example, 0x03,0xE7 reads as 999 and passes, while 0x03,0xE8 reads as 1000
                // and ends here.
                return new Result(eLevel.L1, "Milliseconds Test", eResult.Error, "");
            }
            return new Result(eLevel.L1, "Milliseconds Test", eResult.Message, "");
        }
    }
}
