/*
 * Checks a 16-byte validity period made of two packed timestamps, the start in bytes 0 to 7 and
 * the end in bytes 8 to 15. Each timestamp holds a two-byte year, one byte each for month, day,
 * hour, minute and second, and a trailing 'Z' byte. Private properties slice those positions out
 * of Data. The static tests each judge one slice and return a Result, and Test runs them in order
 * for the start timestamp and then the end. ConvertDate reads the same slices to build the
 * readable text exposed through DataValueContext.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;

public class ValidityPeriod : Field
{
  public ValidityPeriod()
  {
    FieldName = "Validity Period";
    MinLength = 16u;
    MaxLength = 16u;
    SpecialType = eSpecial.None;
  }

  /// <summary>
  /// This is recomputed from the current Data on every read. ConvertDate indexes StartZ[0] and
  /// EndZ[0] directly, so both slices must be non-empty when this is read.
  /// </summary>
  public override string DataValueContext => ConvertDate();

  public ValidityPeriod(byte[] data, ulong index) : this() => Data = Parse(data, index);

  /// <summary>
  /// Each slice is taken by offset and length within Data. End fields sit at offsets 8 to 15 and
  /// start fields at 0 to 7, in the same order: year, month, day, hour, minute, second, Z.
  /// </summary>
  private byte[] EndDay => ByteUtilities.SubSection(Data, 11UL, 1UL);

  private byte[] EndHour => ByteUtilities.SubSection(Data, 12UL, 1UL);

  private byte[] EndMinute => ByteUtilities.SubSection(Data, 13UL, 1);

  private byte[] EndMonth => ByteUtilities.SubSection(Data, 10UL, 1);

  private byte[] EndSecond => ByteUtilities.SubSection(Data, 14UL, 1);

  /// <summary>
  /// The year is the only two-byte slice, and YearTest and ConvertDate read both bytes as one
  /// unsigned number.
  /// </summary>
  private byte[] EndYear => ByteUtilities.SubSection(Data, 8UL, 2);

  private byte[] EndZ => ByteUtilities.SubSection(Data, 15UL, 1);

  private byte[] StartDay => ByteUtilities.SubSection(Data, 3UL, 1L);

  private byte[] StartHour => ByteUtilities.SubSection(Data, 4UL, 1L);

  private byte[] StartMinute => ByteUtilities.SubSection(Data, 5UL, 1L);

  private byte[] StartMonth => ByteUtilities.SubSection(Data, 2UL, 1UL);

  private byte[] StartSecond => ByteUtilities.SubSection(Data, 6UL, 1UL);

  private byte[] StartYear => ByteUtilities.SubSection(Data, 0UL, 2UL);

  private byte[] StartZ => ByteUtilities.SubSection(Data, 7UL, 1UL);

  /// <summary>
  ///   Validates a day value: it must be from 1 to 31, or 255 when unassigned.
  /// </summary>
  /// <param name="Day">Day byte value (must be 1-31 or 255)</param>
  /// <param name="message">Context message for test results</param>
  /// <returns>Result with day test pass/fail status and details</returns>
  public static Result DayTest(IList<byte> Day, string message)
  {
    // Every test except YearTest reads only the first byte of its slice, so the list must hold at
    // least one element.
    const string Testname = "Day Test";
    // 255 is checked first and reported as a Message rather than an Error, because it marks the
    // day as unassigned. Zero and 32 to 254 reach the Error result.
    if (Day[0] == 255)
    {
      return new Result(
        eLevel.L1,
        Testname,
        eResult.Message,
        $"{message}: Day is unassigned (0xFF)");
    }

    if (Day[0] >= 1 && Day[0] <= 31)
    {
      return new Result(
        eLevel.L1,
        Testname,
        eResult.Ok,
        $"{message}: Day value {Day[0]} is within valid range 1-31");
    }

    return new Result(
      eLevel.L1,
      Testname,
      eResult.Error,
      $"{message}: Day value {Day[0]} (0x{Day[0]:X2}) is outside valid range 1-31 (0x01-0x1F)");
  }

  /// <param name="Hour">Hour byte value (must be 0-23 or 255)</param>
  /// <param name="message">Context message for test results</param>
  /// <returns>Result with hour test pass/fail status and details</returns>
  public static Result HourTest(IList<byte> Hour, string message)
  {
    const string Testname = "Hour Test";
    // The error case is tested first with 255 excluded. So 24 to 254 fail, 255 reaches the
    // unassigned Message, and 0 to 23 fall through to Ok. For example, 0x18 (24) fails.
    if (Hour[0] > 23 &&
        Hour[0] != 255)
    {
      return new Result(
        eLevel.L1,
        Testname,
        eResult.Error,
        $"{message}: Hour value {Hour[0]} (0x{Hour[0]:X2}) exceeds maximum 23 (0x17). Valid range is 0-23");
    }

    if (Hour[0] == 255)
    {
      return new Result(
        eLevel.L1,
        Testname,
        eResult.Message,
        $"{message}: Hour is unassigned (0xFF)");
    }

    return new Result(
      eLevel.L1,
      Testname,
      eResult.Ok,
      $"{message}: Hour value {Hour[0]} is within valid range 0-23");
  }

  /// <param name="Minute">Minute byte value (must be 0-59 or 255)</param>
  /// <param name="message">Context message for test results</param>
  /// <returns>Result with minute test pass/fail status and details</returns>
  public static Result MinuteTest(IList<byte> Minute, string message)
  {
    const string Testname = "Minute Test";
    // This follows the same order as HourTest with a limit of 59: 60 to 254 are errors, 255 is
    // unassigned and 0 to 59 pass.
    if (Minute[0] > 59 &&
        Minute[0] != 255)
    {
      return new Result(
        eLevel.L1,
        Testname,
        eResult.Error,
        $"{message}: Minute value {Minute[0]} (0x{Minute[0]:X2}) exceeds maximum 59 (0x3B). Valid range is 0-59");
    }

    if (Minute[0] == 255)
    {
      return new Result(
        eLevel.L1,
        Testname,
        eResult.Message,
        $"{message}: Minute is unassigned (0xFF)");
    }

    return new Result(
      eLevel.L1,
      Testname,
      eResult.Ok,
      $"{message}: Minute value {Minute[0]} is within valid range 0-59");
  }

  /// <param name="Month">Month byte value (must be 1-12 or 255)</param>
  /// <param name="message">Context message for test results</param>
  /// <returns>Result with month test pass/fail status and details</returns>
  public static Result MonthTest(IList<byte> Month, string message)
  {
    const string Testname = "Month Test";
    // Unlike hour, minute and second, zero is not a valid month here. The Ok range starts at 1,
    // and both 0 and 13 to 254 are errors.
    if (Month[0] == 255)
    {
      return new Result(
        eLevel.L1,
        Testname,
        eResult.Message,
        $"{message}: Month is unassigned (0xFF)");
    }

    if (Month[0] >= 1 &&
        Month[0] <= 12)
    {
      return new Result(
        eLevel.L1,
        Testname,
        eResult.Ok,
        $"{message}: Month value {Month[0]} is within valid range 1-12");
    }

    return new Result(
      eLevel.L1,
      Testname,
      eResult.Error,
      $"{message}: Month value {Month[0]} (0x{Month[0]:X2}) is outside valid range 1-12 (0x01-0x0C)");
  }

  /// <param name="Second">Second byte value (must be 0-59 or 255)</param>
  /// <param name="message">Context message for test results</param>
  /// <returns>Result with second test pass/fail status and details</returns>
  public static Result SecondTest(IList<byte> Second, string message)
  {
    const string Testname = "Seconds Test";
    // This has the same shape as MinuteTest: 60 to 254 give Error, 255 gives Message and 0 to 59
    // give Ok.
    if (Second[0] > 59 &&
        Second[0] != 255)
    {
      return new Result(
        eLevel.L1,
        Testname,
        eResult.Error,
        $"{message}: Second value {Second[0]} (0x{Second[0]:X2}) exceeds maximum 59 (0x3B). Valid range is 0-59");
    }

    if (Second[0] == 255)
    {
      return new Result(
        eLevel.L1,
        Testname,
        eResult.Message,
        $"{message}: Second is unassigned (0xFF)");
    }

    return new Result(
      eLevel.L1,
      Testname,
      eResult.Ok,
      $"{message}: Second value {Second[0]} is within valid range 0-59");
  }

  /// <param name="Year">Year byte value (must be non-zero)</param>
  /// <param name="message">Context message for test results</param>
  /// <returns>Result with year test pass/fail status and details</returns>
  public static Result YearTest(IList<byte> Year, string message)
  {
    const string Testname = "Year Test";

    // Year must be non-zero
    ByteUtilities.UnsignedValue(Year.ToArray(), out uint yearValue);

    // Any non-zero value passes, with no upper bound and no unassigned 0xFF case. Only a year of 0
    // produces an Error.
    if (yearValue != 0)
    {
      return new Result(
        eLevel.L1,
        Testname,
        eResult.Ok,
        $"{message}: Year value {yearValue} (0x{yearValue:X4}) is valid");
    }

    return new Result(
      eLevel.L1,
      Testname,
      eResult.Error,
      $"{message}: Year value 0 (0x0000) is invalid - must be non-zero");
  }

  /// <param name="Z">Z character byte value (must be 'Z')</param>
  /// <param name="message">Context message for test results</param>
  /// <returns>Result with Z character test pass/fail status and details</returns>
  public static Result ZTest(IList<byte> Z, string message)
  {
    const string Testname = "Z Test";

    // 90 is the ASCII code of 'Z'. Any other byte, including 255, is an Error, because this field
    // has no unassigned value.
    if (Z[0] != 90)
    {
      return new Result(
        eLevel.L1,
        Testname,
        eResult.Error,
        $"{message}: Z character is 0x{Z[0]:X2} but must be 0x5A ('Z')");
    }

    return new Result(
      eLevel.L1,
      Testname,
      eResult.Ok,
      $"{message}: Z character is correctly set to 'Z' (0x5A)");
  }

  /// <summary>
  /// Data is replaced wholesale by the value from DateTimeUtils.GetValidityPeriodOfOneYear, and no
  /// slice is set separately.
  /// </summary>
  public override void GetTemplate() => Data = DateTimeUtils.GetValidityPeriodOfOneYear();

  public override void Test()
  {
    base.Test();
    if (OverrideData != null)
    {
      return;
    }

    // Without data there are no slices to read, so no results are added. A set OverrideData
    // likewise stops the checks before this point.
    if (ByteUtilities.IsNullOrEmpty(Data))
    {
      return;
    }

    // Test Start Date fields
    Results.Add(YearTest(StartYear, "Start Date"));
    // Results are appended in a fixed order, year through Z for the start timestamp and then the
    // same seven for the end, giving fourteen entries per run. The message argument labels which
    // timestamp each result belongs to.
    Results.Add(MonthTest(StartMonth, "Start Date"));
    Results.Add(DayTest(StartDay, "Start Date"));
    Results.Add(HourTest(StartHour, "Start Date"));
    Results.Add(MinuteTest(StartMinute, "Start Date"));
    Results.Add(SecondTest(StartSecond, "Start Date"));
    Results.Add(ZTest(StartZ, "Start Date"));

    // Test End Date fields
    Results.Add(YearTest(EndYear, "End Date"));
    Results.Add(MonthTest(EndMonth, "End Date"));
    Results.Add(DayTest(EndDay, "End Date"));
    Results.Add(HourTest(EndHour, "End Date"));
    Results.Add(MinuteTest(EndMinute, "End Date"));
    Results.Add(SecondTest(EndSecond, "End Date"));
    Results.Add(ZTest(EndZ, "End Date"));
  }

  private string ConvertDate()
  {
    // Nothing is validated here, so an unassigned 255 is formatted as the number 255. The "00"
    // format only pads and does not truncate, which makes that part three characters wide.
    ByteUtilities.UnsignedValue(StartYear, out uint startY);
    ByteUtilities.UnsignedValue(StartMonth, out uint startMo);
    ByteUtilities.UnsignedValue(StartDay, out uint startD);
    ByteUtilities.UnsignedValue(StartHour, out uint startH);
    ByteUtilities.UnsignedValue(StartMinute, out uint startTs);
    ByteUtilities.UnsignedValue(StartSecond, out uint startS);

    ByteUtilities.UnsignedValue(EndYear, out uint endY);
    ByteUtilities.UnsignedValue(EndMonth, out uint endMo);
    ByteUtilities.UnsignedValue(EndDay, out uint endD);
    ByteUtilities.UnsignedValue(EndHour, out uint endH);
    ByteUtilities.UnsignedValue(EndMinute, out uint endTs);
    ByteUtilities.UnsignedValue(EndSecond, out uint endS);

    // Fields are zero-padded and concatenated, so an hour of 9 followed by a minute of 5 appears
    // as "0905". The Z byte is cast to a character, giving 'Z' for 90.
    var fromDate = $"{startY:0000}{startMo:00}{startD:00}{startH:00}{startTs:00}{startS:00}{(char)StartZ[0]}";
    var toDate = $"{endY:0000}{endMo:00}{endD:00}{endH:00}{endTs:00}{endS:00}{(char)EndZ[0]}";

    // The array holds each compact timestamp string followed by its labelled components, with the
    // start group first, giving sixteen lines in all.
    string[] strGroup =
    [
      "Start Date: " + fromDate,
      $"Start Year: {startY:0000}",
      $"Start Month: {startMo:00}",
      $"Start Day: {startD:00}",
      $"Start Hour: {startH:00}",
      $"Start Minute: {startTs:00}",
      $"Start Second: {startS:00}",
      $"Start Z: {(char)StartZ[0]}",
      "End Date: " + toDate,
      $"End Year: {endY:0000}",
      $"End Month: {endMo:00}",
      $"End Day: {endD:00}",
      $"End Hour: {endH:00}",
      $"End Minute: {endTs:00}",
      $"End Second: {endS:00}",
      $"End Z: {(char)EndZ[0]}"
    ];

    // The lines are joined with the platform newline, so the line ending in the returned text
    // depends on the operating system.
    return string.Join(System.Environment.NewLine, strGroup);
  }
}
