using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
    /// <summary>
    /// The nine-byte capture date and time of a representation (year 2 bytes, month, day, hour,
    /// minute, second 1 byte each, milliseconds 2 bytes), checked with the shared date tests.
    /// </summary>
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

        public override string DataValueContext => Binary.Classes.Common.CaptureDateTime.FormatDateTime(Year, Month, Day, Hour, Minute, Second, Millisecond);

        private byte[] Year => ByteUtilities.SubSection(Data, 0, 2);
        private byte[] Month => ByteUtilities.SubSection(Data, 2, 1);
        private byte[] Day => ByteUtilities.SubSection(Data, 3, 1);
        private byte[] Hour => ByteUtilities.SubSection(Data, 4, 1);
        private byte[] Minute => ByteUtilities.SubSection(Data, 5, 1);
        private byte[] Second => ByteUtilities.SubSection(Data, 6, 1);
        private byte[] Millisecond => ByteUtilities.SubSection(Data, 7, 2);

        public override void GetTemplate()
        {
            Data = DateTimeUtils.GetCurrentTimeAsNineByteArray();
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            if (ByteUtilities.IsNullOrEmpty(Data)) return;

            Results.Add(Binary.Classes.Common.CaptureDateTime.YearTest(Year));
            Results.Add(Binary.Classes.Common.CaptureDateTime.MonthTest(Month));
            Results.Add(Binary.Classes.Common.CaptureDateTime.DayTest(Day));
            Results.Add(Binary.Classes.Common.CaptureDateTime.HourTest(Hour));
            Results.Add(Binary.Classes.Common.CaptureDateTime.MinuteTest(Minute));
            Results.Add(Binary.Classes.Common.CaptureDateTime.SecondTest(Second));
            Results.Add(Binary.Classes.Common.CaptureDateTime.MillisecondTest(Millisecond));
            Results.Add(Binary.Classes.Common.CaptureDateTime.CascadingUnknownTest(Year, Month, Day, Hour, Minute, Second, Millisecond));
        }
    }
}
