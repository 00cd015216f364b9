/*
 * Interprets the nine-byte capture date and time of a representation. Private properties cut Data
 * into year (two bytes), month, day, hour, minute and second (one byte each) and millisecond (two
 * bytes), so 2+1+1+1+1+1+2 = 9. Test feeds each slice to its public static check, and ConvertDate
 * reads the same slices to build the XML text. GetTemplate fills Data with the current time in the
 * same nine-byte layout. The static checks take raw byte arrays, so they can also validate bytes
 * not held in this field.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class CaptureDateTime : Field
    {
        public CaptureDateTime()
        {
            FieldName = "Capture Date and Time";
            // Both limits are 9, matching the sum of the slice widths the properties read.
            MinLength = 9;
            MaxLength = 9;
            SpecialType = Binary.Enumerations.eSpecial.UnicodeCharacter;
        }

        public CaptureDateTime(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        private byte[] Year
        {
            // Each slice property copies a fixed offset and width out of Data. The year covers
            // bytes 0 and 1.
            get { return ByteUtilities.SubSection(Data, 0, 2); }
        }

        private byte[] Month
        {
            get { return ByteUtilities.SubSection(Data, 2, 1); }
        }

        private byte[] Day
        {
            get { return ByteUtilities.SubSection(Data, 3, 1); }
        }

        private byte[] Hour
        {
            get { return ByteUtilities.SubSection(Data, 4, 1); }
        }

        private byte[] Minute
        {
            get { return ByteUtilities.SubSection(Data, 5, 1); }
        }

        private byte[] Second
        {
            get { return ByteUtilities.SubSection(Data, 6, 1); }
        }

        private byte[] Millisecond
        {
            // Bytes 7 and 8, the last two of the nine.
            get { return ByteUtilities.SubSection(Data, 7, 2); }
        }

        public override void GetTemplate()
        {
            // Replaces Data with the current time, so a template starts with a real value in the
            // layout the slice properties expect.
            Data = DateTimeUtils.GetCurrentTimeAsNineByteArray();
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            // Null or empty data produces no date results at all, rather than seven Skipped
            // results.
            if (ByteUtilities.IsNullOrEmpty(Data))
            {
                return;
            }

            // Adds one result per component, in layout order, so a full run grows the results list
            // by seven.
            Results.Add(YearTest(Year));
            Results.Add(MonthTest(Month));
            Results.Add(DayTest(Day));
            Results.Add(HourTest(Hour));
            Results.Add(MinuteTest(Minute));
            Results.Add(SecondTest(Second));
            Results.Add(MillisecondTest(Millisecond));
        }

        /// <summary>
        /// Only zero fails. Any nonzero year, for example 2011, is Valid, and unlike the other
        /// components the year has no unassigned value.
        /// </summary>
        public static Result YearTest(byte[] year)
        {
            var testAssertion = string.Format("{0}: Year Test", ISO_IEC_19794_4.GetFormattedAssertion("8.2"));

            // Each static check returns Skipped for null or empty input instead of reading a
            // value.
            if (ByteUtilities.IsNullOrEmpty(year))
            {
                return new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Skipped,
                    "No Data Passed In");
            }

            uint value;

            // The two bytes are read as one unsigned value. The return value of UnsignedValue is
            // not used.
            ByteUtilities.UnsignedValue(year, out value);

            return value == 0 ? new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Invalid, "")
                       : new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Valid, "");
        }

        // 1-12, 255 is allowed section 8.2 [3]
        public static Result MonthTest(byte[] month)
        {
            var testAssertion = string.Format("{0}: Month Test", ISO_IEC_19794_4.GetFormattedAssertion("8.2"));

            if (ByteUtilities.IsNullOrEmpty(month))
            {
                return new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Skipped,
                    "No Data Passed In");
            }

            uint value;

            ByteUtilities.UnsignedValue(month, out value);

            // 255 marks an unassigned month and is reported as Not_Checked before the range test,
            // so it is never Invalid.
            if (value == 255)
            {
                return new Result(Library.Enumerations.eLevel.Feature, testAssertion,
                    Library.Enumerations.eResult.Not_Checked, "Unassigned");
            }

            // A month of 0 or 13 is Invalid, and 1 through 12 are Valid.
            return (value < 1 || value > 12)
                       ? new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Invalid, "")
                       : new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Valid, "");
        }

        // 1-31, 255 is allowed section 8.2 [3]
        public static Result DayTest(byte[] day)
        {
            var testAssertion = string.Format("{0}: Day Test", ISO_IEC_19794_4.GetFormattedAssertion("8.2"));

            if (ByteUtilities.IsNullOrEmpty(day))
            {
                return new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Skipped,
                    "No Data Passed In");
            }

            uint value;

            ByteUtilities.UnsignedValue(day, out value);

            if (value == 255)
            {
                return new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Not_Checked,
                    "Unassigned");
            }

            // The day is checked only against 1 to 31, not against the month, so day 31 with month
            // 2 is still Valid.
            return (value < 1 || value > 31)
                       ? new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Invalid, "")
                       : new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Valid, "");
        }

        // 0-23, 255 is allowed section 8.2 [3]
        public static Result HourTest(byte[] hour)
        {
            var testAssertion = string.Format("{0}: Hour Test", ISO_IEC_19794_4.GetFormattedAssertion("8.2"));

            if (ByteUtilities.IsNullOrEmpty(hour))
            {
                return new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Skipped,
                    "No Data Passed In");
            }

            uint value;

            ByteUtilities.UnsignedValue(hour, out value);

            if (value == 255)
            {
                return new Result(Library.Enumerations.eLevel.Feature, testAssertion,
                    Library.Enumerations.eResult.Not_Checked, "Unassigned");
            }

            // There is only an upper bound: the value is unsigned, so 0 is Valid and 24 is
            // Invalid.
            return (value > 23)
                       ? new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Invalid, "")
                       : new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Valid, "");
        }

        // 0-59, 255 is allowed section 8.2 [3]
        public static Result MinuteTest(byte[] minute)
        {
            var testAssertion = string.Format("{0}: Minute Test", ISO_IEC_19794_4.GetFormattedAssertion("8.2"));

            if (ByteUtilities.IsNullOrEmpty(minute))
            {
                return new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Skipped,
                    "No Data Passed In");
            }

            uint value;

            ByteUtilities.UnsignedValue(minute, out value);

            if (value == 255)
            {
                return new Result(Library.Enumerations.eLevel.Feature, testAssertion,
                    Library.Enumerations.eResult.Not_Checked, "Unassigned");
            }

            // 60 is Invalid, and 0 to 59 are Valid.
            return (value > 59)
                       ? new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Invalid, "")
                       : new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Valid, "");
        }

        // 0-59, 255 is allowed section 8.2 [3]
        public static Result SecondTest(byte[] second)
        {
            var testAssertion = string.Format("{0}: Seconds Test", ISO_IEC_19794_4.GetFormattedAssertion("8.2"));

            if (ByteUtilities.IsNullOrEmpty(second))
            {
                return new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Skipped,
                    "No Data Passed In");
            }

            uint value;

            ByteUtilities.UnsignedValue(second, out value);

            if (value == 255)
            {
                return new Result(Library.Enumerations.eLevel.Feature, testAssertion,
                    Library.Enumerations.eResult.Not_Checked, "Unassigned");
            }

            // Uses the same bounds as minutes, so 60 is Invalid.
            return (value > 59)
                       ? new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Invalid, "")
                       : new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Valid, "");
        }

        // 0-999, 65535 is allowed section 8.2 [3]
        public static Result MillisecondTest(byte[] millisecond)
        {
            var testAssertion = string.Format("{0}: Millisecond Test", ISO_IEC_19794_4.GetFormattedAssertion("8.2"));

            if (ByteUtilities.IsNullOrEmpty(millisecond))
            {
                return new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Skipped,
                    "No Data Passed In");
            }

            uint value;

            ByteUtilities.UnsignedValue(millisecond, out value);

            // The two-byte field uses 65535 as its unassigned value instead of 255.
            if (value == 65535)
            {
                return new Result(Library.Enumerations.eLevel.Feature, testAssertion,
                    Library.Enumerations.eResult.Not_Checked, "Unassigned");
            }

            // 1000 is Invalid and 999 is Valid. Here 255 is an ordinary valid value.
            return (value > 999)
                       ? new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Invalid, "")
                       : new Result(Library.Enumerations.eLevel.Feature, testAssertion, Library.Enumerations.eResult.Valid, "");
        }

        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            // The XML text comes from ConvertDate, not from the static checks, so components that
            // failed a test are still written.
            string date = ConvertDate();
            return Library.XML.Xml_Writer.MakeElement(doc, XmlDefinitions.FingerImageRecord.Prefix,
                "CaptureDateTime", XmlDefinitions.FingerImageRecord.Uri, date);
        }

        private string ConvertDate()
        {
            // Each component is read from its slice with no range or sentinel check.
            uint year, month, day, hour, minute, second, millisec;

            ByteUtilities.UnsignedValue(Year, out year);
            ByteUtilities.UnsignedValue(Month, out month);
            ByteUtilities.UnsignedValue(Day, out day);
            ByteUtilities.UnsignedValue(Hour, out hour);
            ByteUtilities.UnsignedValue(Minute, out minute);
            ByteUtilities.UnsignedValue(Second, out second);
            ByteUtilities.UnsignedValue(Millisecond, out millisec);

            // "00" pads to at least two digits and "000" to three, but larger values are not cut.
            // For example, year 2011, month 3, day 9, 14:05:07 and 42 ms give
            // "2011-03-09T14:05:07.042", and an unassigned month of 255 appears as "255".
            return string.Format("{0:00}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}.{6:000}", year, month, day, hour, minute,
                second, millisec);
        }
    }
}
