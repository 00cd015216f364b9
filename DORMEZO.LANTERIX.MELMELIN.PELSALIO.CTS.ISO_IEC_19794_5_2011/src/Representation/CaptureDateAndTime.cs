/*
 * Holds a nine-byte capture timestamp and checks each part against its range. The private
 * properties cut Data into parts: two bytes of year, one byte each for month, day, hour, minute
 * and second, and two bytes of milliseconds. Each static test receives one part, converts it to an
 * unsigned number and returns a Result. For the one-byte parts, 255 means unassigned, and for
 * milliseconds 65535 does. ToXElement reuses the same parts through ConvertDate to write an
 * ISO-style date-time string. GetTemplate fills Data with the current time in the same nine-byte
 * layout.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
    using System.Xml.Linq;

    // Capture Time
    public class CaptureDateAndTime : Field
    {
        public CaptureDateAndTime()
        {
            FieldName = "Capture Date and Time";
            // The fixed length of nine is the sum of the part widths: 2 + 1 + 1 + 1 + 1 + 1 + 2.
            MinLength = 9;
            MaxLength = 9;
            SpecialType = eSpecial.None;
        }

        public CaptureDateAndTime(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        #region Date/Time Fields
        // YY  
        private byte[] Year
        {
            get
            {
                // Each property is read from Data on every access, so the parts always reflect the
                // current Data and are never cached.
                return ByteUtilities.SubSection(Data, 0, 2);
            }
        }

        // MM
        private byte[] Month
        {
            get
            {
                return ByteUtilities.SubSection(Data, 2, 1);
            }
        }

        // DD
        private byte[] Day
        {
            get
            {
                return ByteUtilities.SubSection(Data, 3, 1);
            }
        }

        // hh
        private byte[] Hour
        {
            get
            {
                return ByteUtilities.SubSection(Data, 4, 1);
            }
        }

        // mm
        private byte[] Minute
        {
            get
            {
                return ByteUtilities.SubSection(Data, 5, 1);
            }
        }

        // ss
        private byte[] Second
        {
            get
            {
                return ByteUtilities.SubSection(Data, 6, 1);
            }
        }

        // uu
        private byte[] Millisecond
        {
            get
            {
                return ByteUtilities.SubSection(Data, 7, 2);
            }
        }
        #endregion

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            // With empty Data every part would also be empty, and each test would add its own "No
            // Data Passed In" message. Returning here adds no results at all.
            if (ByteUtilities.IsNullOrEmpty(Data))
            {
                return;
            }

            // The tests run in byte order from year to millisecond, and each adds exactly one
            // Result, so results appear in field order.
            Results.Add(MaxTest());
            Results.Add(YearTest(Year));
            Results.Add(MonthTest(Month));
            Results.Add(DayTest(Day));
            Results.Add(HourTest(Hour));
            Results.Add(MinuteTest(Minute));
            Results.Add(SecondTest(Second));
            Results.Add(MillisecondTest(Millisecond));
        }

        public override void GetTemplate()
        {
            // The template must match the nine-byte layout the properties slice, or the per-part
            // offsets would read the wrong bytes.
            Data = DateTimeUtils.GetCurrentTimeAsNineByteArray();
        }

        /*
            The Capture Time field shall comply with the limitations assigned the 
            fields that constitute this element.
        */
        private Result MaxTest()
        {
            string testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(13), TestType.LessThanEqualToMax);

            // Max serves only the message text: every nine-byte value is at most all 0xFF, so the
            // result is Ok without a comparison.
            byte[] Max = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

            return new Result(eLevel.L1, testAssertion, eResult.Ok, string.Format("Value Present ({0}) Less Than or Equal To Maximum Value ({1})", Hex.NiceHexString(Data), Hex.NiceHexString(Max)));
        }

        private static Result YearTest(byte[] year)
        {
            string testAssertion = string.Format("{0}: Year Test {1}", ISO_IEC_19794_5.GetFormattedAssertion(14), TestType.WithinRange);

            if (ByteUtilities.IsNullOrEmpty(year))
            {
                return new Result(eLevel.L1, testAssertion, eResult.Message, "No Data Passed In");
            }

            uint Value;
            // The two year bytes form one unsigned number, so every non-zero year from 1 to 65535
            // passes and only zero fails.
            ByteUtilities.UnsignedValue(year, out Value);

            return AssertTest.InclusiveRange(eLevel.L1, testAssertion, Value, 1, 65535);
        }

        private static Result MonthTest(byte[] month)
        {
            string testAssertion = string.Format("{0}: Month Test {1}", ISO_IEC_19794_5.GetFormattedAssertion(15), TestType.WithinRange);

            if (ByteUtilities.IsNullOrEmpty(month))
            {
                return new Result(eLevel.L1, testAssertion, eResult.Message, "No Data Passed In");
            }

            uint Value;
            ByteUtilities.UnsignedValue(month, out Value);

            // The unassigned marker is tested before the range check, because 255 would otherwise
            // fail the 1 to 12 range as an error instead of giving a warning.
            if (Value == 255)
            {
                return new Result(eLevel.L1, testAssertion, eResult.Warning, "Unassigned");
            }

            return AssertTest.InclusiveRange(eLevel.L1, testAssertion, Value, 1, 12);
        }

        private static Result DayTest(byte[] day)
        {
            string testAssertion = string.Format("{0}: Day Test {1}", ISO_IEC_19794_5.GetFormattedAssertion(16), TestType.WithinRange);

            if (ByteUtilities.IsNullOrEmpty(day))
            {
                return new Result(eLevel.L1, testAssertion, eResult.Message, "No Data Passed In");
            }

            uint Value;
            ByteUtilities.UnsignedValue(day, out Value);

            if (Value == 255)
            {
                return new Result(eLevel.L1, testAssertion, eResult.Warning, "Unassigned");
            }

            // Day is checked only against 1 to 31, with no check against the month, so 31 in
            // February passes.
            return AssertTest.InclusiveRange(eLevel.L1, testAssertion, Value, 1, 31);
        }

        private static Result HourTest(byte[] hour)
        {
            string testAssertion = string.Format("{0}: Hour Test {1}", ISO_IEC_19794_5.GetFormattedAssertion(17), TestType.WithinRange);

            if (ByteUtilities.IsNullOrEmpty(hour))
            {
                return new Result(eLevel.L1, testAssertion, eResult.Message, "No Data Passed In");
            }

            uint Value;
            ByteUtilities.UnsignedValue(hour, out Value);

            if (Value == 255)
            {
                return new Result(eLevel.L1, testAssertion, eResult.Warning, "Unassigned");
            }

            // Hour has no lower bound, because zero is a valid hour. For example, 0 and 23 pass,
            // 24 fails, and 255 gives a warning.
            return AssertTest.LessThanEqual(eLevel.L1, testAssertion, Value, 23);
        }

        private static Result MinuteTest(byte[] minute)
        {
            string testAssertion = string.Format("{0}: Minute Test {1}", ISO_IEC_19794_5.GetFormattedAssertion(18), TestType.WithinRange);

            if (ByteUtilities.IsNullOrEmpty(minute))
            {
                return new Result(eLevel.L1, testAssertion, eResult.Message, "No Data Passed In");
            }

            uint Value;
            ByteUtilities.UnsignedValue(minute, out Value);

            if (Value == 255)
            {
                return new Result(eLevel.L1, testAssertion, eResult.Warning, "Unassigned");
            }

            // Minute and second both allow 0 to 59, so a leap second of 60 fails.
            return AssertTest.LessThanEqual(eLevel.L1, testAssertion, Value, 59);
        }

        private static Result SecondTest(byte[] second)
        {
            string testAssertion = string.Format("{0}: Second Test {1}", ISO_IEC_19794_5.GetFormattedAssertion(19), TestType.WithinRange);

            if (ByteUtilities.IsNullOrEmpty(second))
            {
                return new Result(eLevel.L1, testAssertion, eResult.Message, "No Data Passed In");
            }

            uint Value;
            ByteUtilities.UnsignedValue(second, out Value);

            if (Value == 255)
            {
                return new Result(eLevel.L1, testAssertion, eResult.Warning, "Unassigned");
            }

            return AssertTest.LessThanEqual(eLevel.L1, testAssertion, Value, 59);
        }

        private static Result MillisecondTest(byte[] millisecond)
        {
            string testAssertion = string.Format("{0}: Millisecond Test {1}", ISO_IEC_19794_5.GetFormattedAssertion(20), TestType.WithinRange);

            if (ByteUtilities.IsNullOrEmpty(millisecond))
            {
                return new Result(eLevel.L1, testAssertion, eResult.Message, "No Data Passed In");
            }

            uint Value;
            ByteUtilities.UnsignedValue(millisecond, out Value);

            // The unassigned marker for milliseconds is the two-byte all-ones value. Other values
            // above 999, for example 1000, fail.
            if (Value == 65535)
            {
                return new Result(eLevel.L1, testAssertion, eResult.Warning, "Unassigned");
            }

            return AssertTest.LessThanEqual(eLevel.L1, testAssertion, Value, 999);
        }

        /*
          <CaptureDateTime> 
             <xsd:complexType> 
                <xsd:all> 
                   <xsd:element name="Year" type="xsd:positiveInteger" minOccurs="0" />
                   <xsd:element name="Month" type="xsd:positiveInteger" minOccurs="0" />
                   <xsd:element name="Day" type="xsd:positiveInteger" minOccurs="0" />
                   <xsd:element name="Hour" type="xsd:positiveInteger" minOccurs="0" />
                   <xsd:element name="Minute" type="xsd:positiveInteger" minOccurs="0" />
                   <xsd:element name="Second" type="xsd:positiveInteger" minOccurs="0" />
                   <xsd:element name="MicroSecond" type="xsd:positiveInteger" minOccurs="0" />
                   <xsd:element ref="nc:Metadata" minOccurs="0"/>
                   <xsd:element ref="j:ImageCaptureDateTimeAugmentation" minOccurs="0"/>
                   <xsd:element ref="s:SecurityInformation" minOccurs="0"/>
                </xsd:all>
                <xsd:anyAttribute namespace="##other" processContents="lax"/>
             </xsd:complexType> 
          </CaptureDateTime>
        */
        public override XElement ToXElement()
        {
            // The string is built from the raw parts without running the range tests, so an
            // invalid or unassigned part appears in the output as its number.
            string time = ConvertDate();

            return Xml_Writer.MakeElement(Xml_Namespace.FaceImageRecord.Prefix, "CaptureDateTime", Xml_Namespace.FaceImageRecord.Uri, time);
        }

        /*
            <CaptureDateTime>2003-07-28T09:16:57</CaptureDateTime>
        */
        private string ConvertDate()
        {
            // The return value of each conversion is not checked. If a part is empty, its out
            // value is whatever UnsignedValue leaves there.
            uint yy, MM, dd, hh, mm, ss, uu;
            ByteUtilities.UnsignedValue(Year, out yy);
            ByteUtilities.UnsignedValue(Month, out MM);
            ByteUtilities.UnsignedValue(Day, out dd);
            ByteUtilities.UnsignedValue(Hour, out hh);
            ByteUtilities.UnsignedValue(Minute,  out mm);
            ByteUtilities.UnsignedValue(Second, out ss);
            ByteUtilities.UnsignedValue(Millisecond, out uu);

            // Zero-padded formatting is only a minimum width: 2003-07-28 09:16:57 with 5 ms gives
            // "2003-07-28T09:16:57.005", and 123 ms gives ".123".
            return string.Format("{0:00}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}.{6:000}", yy, MM, dd, hh, mm, ss, uu);
        }
    }
}
