/*
 * Validates and displays an eight-byte creation timestamp made of a two-byte year, one byte each
 * for month, day, hour, minute and second, and a closing 'Z'. Private getters slice those parts
 * from Data by offset, and each public static range test judges one part. Test runs all seven
 * tests in layout order once Data holds eight bytes. DataValueContext formats the same parts as a
 * compact timestamp plus one labelled line per part, and GetTemplate fills Data with the current
 * time.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;

/// <summary>
/// Byte1:     year msb
/// Byte2:     year lsb
/// Byte3:     month
/// Byte4:     day
/// Byte5:     hour
/// Byte6:     minute
/// Byte7:     second
/// Byte8:     ‘Z’
/// </summary>
public class BiometricCreationDate : Field
{
    public BiometricCreationDate() : base()
    {
        FieldName = "Biometric Creation Date";
        MinLength = 8;
        MaxLength = 8;
        SpecialType = eSpecial.None;
    }

    public BiometricCreationDate(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    public override string DataValueContext => ConvertDate();

    /// <summary>
    /// Offsets follow the layout: year at 0 and 1, month 2, day 3, hour 4, minute 5, second 6 and Z
    /// at 7.
    /// </summary>
    private byte[] Day => ByteUtilities.SubSection(Data, 3, 1);
    private byte[] Hour => ByteUtilities.SubSection(Data, 4, 1);
    private byte[] Minute => ByteUtilities.SubSection(Data, 5, 1);
    private byte[] Month => ByteUtilities.SubSection(Data, 2, 1);
    private byte[] Second => ByteUtilities.SubSection(Data, 6, 1);
    private byte[] Year => ByteUtilities.SubSection(Data, 0, 2);
    private byte[] Z => ByteUtilities.SubSection(Data, 7, 1);

    /// <summary>
    /// Reads only the first element, so an empty list throws. 0xFF counts as unassigned and yields
    /// a warning, 1 to 31 is Ok, and 0 or 32 to 254 is an error. For example, 0x20 gives "Day value
    /// 32 (0x20) is outside valid range 1-31 (0x01-0x1F)".
    /// </summary>
    public static Result DayTest(IList<byte> Day)
    {
        Result test;
        const byte iUnassigned = 0xFF;

        if (Day[0] != iUnassigned)
        {
            const byte iMin = 1;
            const byte iMax = 31;

            if (Day[0] is >= iMin and <= iMax)
            {
                test = new(Library.Enumerations.eLevel.L2, "Day Test", Library.Enumerations.eResult.Ok,
                    $"Day value {Day[0]} is within valid range {iMin}-{iMax}");
            }
            else
            {
                test = new(Library.Enumerations.eLevel.L2, "Day Test", Library.Enumerations.eResult.Error,
                    $"Day value {Day[0]} (0x{Day[0]:X2}) is outside valid range {iMin}-{iMax} (0x{iMin:X2}-0x{iMax:X2})");
            }
        }
        else
        {
            test = new(Library.Enumerations.eLevel.L2, "Day Test", Library.Enumerations.eResult.Warning,
                $"Day is unassigned (0x{iUnassigned:X2})");
        }

        return test;
    }

    public static Result HourTest(IList<byte> Hour)
    {
        Result test;
        const byte iUnassigned = 0xFF;

        // The unassigned check must come first, because 0xFF would otherwise fall into the error
        // branch as a value above 23.
        if (Hour[0] != iUnassigned)
        {
            const byte iMin = 0;
            const byte iMax = 23;

            // Only the upper bound is checked, since a byte cannot be below zero, so iMin appears
            // only in the messages. Values 24 to 254 give an error.
            if (Hour[0] <= iMax)
            {
                test = new(Library.Enumerations.eLevel.L2, "Hour Test", Library.Enumerations.eResult.Ok,
                    $"Hour value {Hour[0]} is within valid range {iMin}-{iMax}");
            }
            else
            {
                test = new(Library.Enumerations.eLevel.L2, "Hour Test", Library.Enumerations.eResult.Error,
                    $"Hour value {Hour[0]} (0x{Hour[0]:X2}) exceeds maximum {iMax} (0x{iMax:X2}). Valid range is {iMin}-{iMax}");
            }
        }
        else
        {
            test = new(Library.Enumerations.eLevel.L2, "Hour Test", Library.Enumerations.eResult.Warning,
                $"Hour is unassigned (0x{iUnassigned:X2})");
        }

        return test;
    }

    /// <summary>
    /// Follows the hour check with an upper bound of 59. Values 0 to 59 are Ok, 60 to 254 are an
    /// error, and 0xFF gives a warning.
    /// </summary>
    public static Result MinuteTest(IList<byte> Minute)
    {
        Result test;
        const byte iUnassigned = 0xFF;

        if (Minute[0] != iUnassigned)
        {
            const byte iMin = 0;
            const byte iMax = 59;

            if (Minute[0] <= iMax)
            {
                test = new(Library.Enumerations.eLevel.L2, "Minute Test", Library.Enumerations.eResult.Ok,
                    $"Minute value {Minute[0]} is within valid range {iMin}-{iMax}");
            }
            else
            {
                test = new(Library.Enumerations.eLevel.L2, "Minute Test", Library.Enumerations.eResult.Error,
                    $"Minute value {Minute[0]} (0x{Minute[0]:X2}) exceeds maximum {iMax} (0x{iMax:X2}). Valid range is {iMin}-{iMax}");
            }
        }
        else
        {
            test = new(Library.Enumerations.eLevel.L2, "Minute Test", Library.Enumerations.eResult.Warning,
                $"Minute is unassigned (0x{iUnassigned:X2})");
        }

        return test;
    }

    /// <summary>
    /// Values 1 to 12 are Ok, 0 and 13 to 254 are errors, and 0xFF gives a warning. For example, 13
    /// gives "Month value 13 (0x0D) is outside valid range 1-12 (0x01-0x0C)".
    /// </summary>
    public static Result MonthTest(IList<byte> Month)
    {
        Result test;
        const byte iUnassigned = 0xFF;

        if (Month[0] != iUnassigned)
        {
            const byte iMin = 1;
            const byte iMax = 12;

            if (Month[0] is >= iMin and <= iMax)
            {
                test = new(Library.Enumerations.eLevel.L2, "Month Test", Library.Enumerations.eResult.Ok,
                    $"Month value {Month[0]} is within valid range {iMin}-{iMax}");
            }
            else
            {
                test = new(Library.Enumerations.eLevel.L2, "Month Test", Library.Enumerations.eResult.Error,
                    $"Month value {Month[0]} (0x{Month[0]:X2}) is outside valid range {iMin}-{iMax} (0x{iMin:X2}-0x{iMax:X2})");
            }
        }
        else
        {
            test = new(Library.Enumerations.eLevel.L2, "Month Test", Library.Enumerations.eResult.Warning,
                $"Month is unassigned (0x{iUnassigned:X2})");
        }

        return test;
    }

    /// <summary>
    /// Recorded under the title "Seconds Test". Values 0 to 59 are Ok, 60 to 254 are an error, and
    /// 0xFF gives a warning.
    /// </summary>
    public static Result SecondTest(IList<byte> Second)
    {
        Result test;
        const byte iUnassigned = 0xFF;

        if (Second[0] != iUnassigned)
        {
            const byte iMin = 0;
            const byte iMax = 59;

            if (Second[0] <= iMax)
            {
                test = new(Library.Enumerations.eLevel.L2, "Seconds Test", Library.Enumerations.eResult.Ok,
                    $"Second value {Second[0]} is within valid range {iMin}-{iMax}");
            }
            else
            {
                test = new(Library.Enumerations.eLevel.L2, "Seconds Test", Library.Enumerations.eResult.Error,
                    $"Second value {Second[0]} (0x{Second[0]:X2}) exceeds maximum {iMax} (0x{iMax:X2}). Valid range is {iMin}-{iMax}");
            }
        }
        else
        {
            test = new(Library.Enumerations.eLevel.L2, "Seconds Test", Library.Enumerations.eResult.Warning,
                $"Second is unassigned (0x{iUnassigned:X2})");
        }

        return test;
    }

    public static Result YearTest(IList<byte> Year)
    {
        // ToArray turns the list into an array for UnsignedValue, whose return value is discarded,
        // so iYear alone decides the result.
        _ = ByteUtilities.UnsignedValue(Year.ToArray(), out uint iYear);

        // Only a value of zero is rejected. Unlike the other parts, the year has no unassigned
        // marker that yields a warning.
        return iYear != 0
            ? new(Library.Enumerations.eLevel.L2, "Year Test", Library.Enumerations.eResult.Ok,
                $"Year value {iYear} (0x{iYear:X4}) is valid")
            : new(Library.Enumerations.eLevel.L2, "Year Test", Library.Enumerations.eResult.Error,
                $"Year value 0 (0x0000) is invalid - must be non-zero");
    }

    public static Result ZTest(IList<byte> Z)
    {
        // 0x5A is the ASCII code for 'Z'. Any other byte is an error that reports both values, so
        // 0x00 gives "Z character is 0x00 but must be 0x5A ('Z')".
        const byte iZ = 0x5A;

        return Z[0] == iZ
            ? new(Library.Enumerations.eLevel.L2, "Z Test", Library.Enumerations.eResult.Ok,
                $"Z character is correctly set to 'Z' (0x{iZ:X2})")
            : new(Library.Enumerations.eLevel.L2, "Z Test", Library.Enumerations.eResult.Error,
                $"Z character is 0x{Z[0]:X2} but must be 0x{iZ:X2} ('Z')");
    }

    /// <summary>
    /// Replaces Data with the current time as an eight-byte array from DateTimeUtils.
    /// </summary>
    public override void GetTemplate() => Data = DateTimeUtils.GetCurrentTimeAsEightByteArray();

    public override void Test()
    {
        base.Test();

        if (OverrideData is not null)
            return;

        // Skips the per-part checks when there is no data or fewer than eight bytes, because the
        // sub-section getters would index into nothing.
        if (ByteUtilities.IsNullOrEmpty(Data) || Data.Length < 8)
            return;

        // The seven results are added in byte order, year first and Z last, so every run appends
        // the same sequence.
        Results.Add(YearTest(Year));
        Results.Add(MonthTest(Month));
        Results.Add(DayTest(Day));
        Results.Add(HourTest(Hour));
        Results.Add(MinuteTest(Minute));
        Results.Add(SecondTest(Second));
        Results.Add(ZTest(Z));
    }

    /// <summary>
    /// Each part becomes a number and is zero-padded: four digits for the year and two for the
    /// rest, so month 5 and day 7 print as 05 and 07. The first line joins them all and ends with
    /// the Z byte cast to a character, so 0x5A ends it with 'Z'. The following lines repeat each
    /// part with its label, separated by Environment.NewLine.
    /// </summary>
    private string ConvertDate()
    {
        _ = ByteUtilities.UnsignedValue(Year, out uint iYear);
        _ = ByteUtilities.UnsignedValue(Month, out uint iMonth);
        _ = ByteUtilities.UnsignedValue(Day, out uint iDay);
        _ = ByteUtilities.UnsignedValue(Hour, out uint iHour);
        _ = ByteUtilities.UnsignedValue(Minute, out uint iMinute);
        _ = ByteUtilities.UnsignedValue(Second, out uint iSecond);

        char cZ = (char)Z[0];

        return string.Join(System.Environment.NewLine,
            $"{iYear:0000}{iMonth:00}{iDay:00}{iHour:00}{iMinute:00}{iSecond:00}{cZ}",
            $"Year: {iYear:0000}",
            $"Month: {iMonth:00}",
            $"Day: {iDay:00}",
            $"Hour: {iHour:00}",
            $"Minute: {iMinute:00}",
            $"Second: {iSecond:00}",
            $"Z: {cZ}");
    }
}
