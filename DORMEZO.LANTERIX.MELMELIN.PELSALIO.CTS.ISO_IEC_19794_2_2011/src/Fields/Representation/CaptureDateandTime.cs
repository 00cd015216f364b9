using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Representation;

/// <summary>
/// This class is a container for the capture date and time field, section 6.8 of the ISO 19794-2 2011 standard.
/// </summary>
public class CaptureDateandTime : Field
{
    /// <summary>
    /// Main constructor for the class.
    /// </summary>
    public CaptureDateandTime()
    {
        FieldName = "Capture Date and Time";
        MinLength = 9;
        MaxLength = 9;
        // The nine bytes are laid out as two for the year, one each for month, day, hour, minute
        // and second, then two for milliseconds.
        SpecialType = eSpecial.None;
    }

    /// <summary>
    /// Main constructor for parsing hex data.
    /// </summary>
    /// <param name="data">Main container of binary data.</param>
    /// <param name="index">Index in array to start reading data.</param>
    public CaptureDateandTime(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Provides the formatted capture date and time as the value context.
    /// </summary>
    public override string DataValueContext
    {
        get { return ConvertDate(); }
    }

    /// <summary>
    /// These accessors slice Data at fixed offsets and read the whole layout, so they need all nine
    /// bytes to be present.
    /// </summary>
    private byte[] Day => ByteUtilities.SubSection(Data, 3, 1);

    private byte[] Hour => ByteUtilities.SubSection(Data, 4, 1);

    private byte[] Millisecond => ByteUtilities.SubSection(Data, 7, 2);

    private byte[] Minute => ByteUtilities.SubSection(Data, 5, 1);

    private byte[] Month => ByteUtilities.SubSection(Data, 2, 1);

    private byte[] Second => ByteUtilities.SubSection(Data, 6, 1);

    private byte[] Year => ByteUtilities.SubSection(Data, 0, 2);

    /// <summary>
    /// Provides dynamically generated field data for template, based on the current time.
    /// </summary>
    public override void GetTemplate()
    {
        // The template is filled from the clock at the time of the call, so two templates made at
        // different moments hold different bytes.
        Data = DateTimeUtils.GetCurrentTimeAsNineByteArray();
    }

    /// <summary>
    /// Performs the tests for this field.
    /// </summary>
    public override void Test()
    {
        base.Test();

        if (OverrideData is not null) return;

        // Empty data stops here so the accessors never slice a missing array. Only the base tests
        // have run at this point.
        if (ByteUtilities.IsNullOrEmpty(Data)) return;

        // Each date and time part is checked on its own against its own assertion, from year down
        // to milliseconds.
        Results.Add(Binary.Classes.Common.CaptureDateTime.YearTest(Year, ISO_IEC_19794_2.GetFormattedAssertion(10) + ": Year Validity"));
        Results.Add(Binary.Classes.Common.CaptureDateTime.MonthTest(Month, ISO_IEC_19794_2.GetFormattedAssertion(11) + ": Month Validity"));
        Results.Add(Binary.Classes.Common.CaptureDateTime.DayTest(Day, ISO_IEC_19794_2.GetFormattedAssertion(12) + ": Day Validity"));

        Results.Add(Binary.Classes.Common.CaptureDateTime.HourTest(Hour, ISO_IEC_19794_2.GetFormattedAssertion(13) + ": Hour Validity"));
        Results.Add(Binary.Classes.Common.CaptureDateTime.MinuteTest(Minute, ISO_IEC_19794_2.GetFormattedAssertion(14) + ": Minute Validity"));
        Results.Add(Binary.Classes.Common.CaptureDateTime.SecondTest(Second, ISO_IEC_19794_2.GetFormattedAssertion(15) + ": Seconds Validity"));
        Results.Add(Binary.Classes.Common.CaptureDateTime.MillisecondTest(Millisecond, ISO_IEC_19794_2.GetFormattedAssertion(16) + ": Milliseconds Validity"));

        // This check takes all seven parts together rather than one at a time, and it carries no
        // assertion number.
        Results.Add(Binary.Classes.Common.CaptureDateTime.CascadingUnknownTest(Year, Month, Day, Hour, Minute, Second, Millisecond, "Cascading Unknown Values"));
    }

    private string ConvertDate()
    {
        return Binary.Classes.Common.CaptureDateTime.FormatDateTime(Year, Month, Day, Hour, Minute, Second, Millisecond);
    }
}
