using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System.Xml.Linq;
using CaptureDateTimeHelper = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Common.CaptureDateTime;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{
    /// <summary>
    /// Nine-byte capture timestamp: a two-byte year, then one byte each for month, day, hour,
    /// minute and second, then a two-byte millisecond.
    /// </summary>
    public class CaptureDateTime : Field
    {
        #region Year
        /*
            * Sequence: 3
            * Name: Capture Date and Time of Image, Year
            * Contents: year in which the finger image was acquired as a BCD. This is part of sequence 3
            * above. The range is 0 to 9999. This would allow storage of 8-bit data in 2 bytes as
            * BCD and not need the 2 bytes for year ranging to 65535. It is permissible to have a
            * value of 9999 as the year field, signifying the year was unknown. It is also a violation of
            * this standard to have a date of 12-31-9999, signifying the date is unknown.
            * 
            **/
        #endregion

        public CaptureDateTime()
        {
            FieldName = "Capture Date and Time";
            MinLength = 9;
            MaxLength = 9;

            // Unlike the length field, this one is marked for endian flipping, like the other
            // numeric fields here.
            SpecialType = eSpecial.None;
        }

        public CaptureDateTime(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext => ConvertDate();

        /// <summary>
        /// The offsets below follow the nine-byte layout: year 0-1, month 2, day 3, hour 4, minute
        /// 5, second 6, millisecond 7-8.
        /// </summary>
        byte[] Day => Data.SubSection(3, 1);

        byte[] Hour => Data.SubSection(4, 1);

        byte[] Millisecond => Data.SubSection(7, 2);

        byte[] Minute => Data.SubSection(5, 1);

        byte[] Month => Data.SubSection(2, 1);

        byte[] Second => Data.SubSection(6, 1);

        byte[] Year => Data.SubSection(0, 2);

        public override void GetTemplate()
        {
            // A template holds the current time in the same nine-byte layout, so the sub-field
            // offsets still apply.
            Data = DateTimeUtils.GetCurrentTimeAsNineByteArray();
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            // The sub-field slices need data to read, so testing stops when nothing was parsed.
            if(Data.IsNullOrEmpty())
                return;

            // Every result name below shares the prefix for clause 8.2, for example "<prefix>:
            // Year Validity".
            string ns = ISO_IEC_19794_4.GetFormattedAssertion("8.2");

            Results.Add(CaptureDateTimeHelper.YearTest(Year, ns + ": Year Validity"));
            Results.Add(CaptureDateTimeHelper.MonthTest(Month, ns + ": Month Validity"));
            Results.Add(CaptureDateTimeHelper.DayTest(Day, ns + ": Day Validity"));
            Results.Add(CaptureDateTimeHelper.HourTest(Hour, ns + ": Hour Validity"));
            Results.Add(CaptureDateTimeHelper.MinuteTest(Minute, ns + ": Minute Validity"));
            Results.Add(CaptureDateTimeHelper.SecondTest(Second, ns + ": Seconds Validity"));
            Results.Add(CaptureDateTimeHelper.MillisecondTest(Millisecond, ns + ": Milliseconds Validity"));
            // Runs after the single-part checks and looks at all seven parts together for unknown
            // values.
            Results.Add(CaptureDateTimeHelper.CascadingUnknownTest(Year, Month, Day, Hour, 
                Minute, Second, Millisecond, ns + ": Cascading Unknown Values"));
        }

        public override XElement ToXElement()
        {
            // The XML text is the first line of the readable description, the ISO date and time
            // (e.g. 2020-01-02T03:04:05.006); the lines after it list the parts one by one.
            string formattedDate = ConvertDate().Split(new[] { Environment.NewLine }, StringSplitOptions.None)[0];

            return Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "CaptureDateTime",
                                           Xml_Namespace.FingerImageRecord.Uri,
                                           formattedDate);
        }

        string ConvertDate()
        {
            return CaptureDateTimeHelper.FormatDateTime(Year, Month, Day, Hour, Minute, Second, Millisecond);
        }
    }
}
