/*
 * Checks the eight-byte biometric creation date. Test splits Data into a two-byte year, one byte
 * each for month, day, hour, minute and second, and a final marker byte, then adds one Result per
 * part from the static testers. The testers are public and static, so they can be called on single
 * values without an instance. A byte of 255 in month through second is reported as Skip with
 * "Unassigned" rather than Fail. GetTemplate fills Data from the current time.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Patron_Format_PIV.Fields
{
    public class BiometricCreationDate : Field
    {
        #region Constructors and Finalizers
        public BiometricCreationDate()
        {
            FieldName = "Biometric Creation Date";
            MinLength = 8;
            MaxLength = 8;
            SpecialType = eSpecial.Length;
        }

        public BiometricCreationDate(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        #region Public Methods
        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            // Return early on missing or short data. The indexing below reads bytes 0 to 7 and
            // assumes all eight are present.
            if (ByteUtilities.IsNullOrEmpty(Data) || Data.Length < 8)
                return;

            byte[] data = Data;
            var year = new[]
                       {
                           data[0],
                           data[1]
                       };
            byte month = data[2];
            byte day = data[3];
            byte hour = data[4];
            byte minute = data[5];
            byte second = data[6];
            byte z = data[7];
            // Results are added in byte order, year first and marker last, so a full run adds
            // seven entries after the base results.
            Results.Add(YearTest(year));
            Results.Add(MonthTest(month));
            Results.Add(DayTest(day));
            Results.Add(HourTest(hour));
            Results.Add(MinuteTest(minute));
            Results.Add(SecondTest(second));
            Results.Add(ZTest(z));
        }

        /// <summary>
        /// The year fails only when both bytes are zero; any other pair, such as 0x00 0x01, passes,
        /// and the caller must supply at least two elements.
        /// </summary>
        public static Result YearTest(IList<byte> year)
        {
            if (year[0] == 0 && year[1] == 0)
                return new Result(eLevel.Assertion, "Year Test", eResult.Fail, "");

            return new Result(eLevel.Assertion, "Year Test", eResult.Pass, "");
        }

        public static Result MonthTest(byte month)
        {
            if (month == 255)
                return new Result(eLevel.Assertion, "Month Test", eResult.Skip, "Unassigned");

            // With 255 already handled, 0 and 13 through 254 fail here; for example 12 passes and
            // 13 fails.
            if (1 > month || month > 12)
                return new Result(eLevel.Assertion, "Month Test", eResult.Fail, "");

            return new Result(eLevel.Assertion, "Month Test", eResult.Pass, "");
        }


        public static Result DayTest(byte day)
        {
            if (day == 255)
                return new Result(eLevel.Assertion, "Day Test", eResult.Skip, "Unassigned");

            // The day is checked only against 1 to 31 and not against the month, so day 31 with
            // month 2 passes both tests.
            if (1 > day || day > 31)
                return new Result(eLevel.Assertion, "Day Test", eResult.Fail, "");

            return new Result(eLevel.Assertion, "Day Test", eResult.Pass, "");
        }

        public static Result HourTest(byte hour)
        {
            if (hour == 255)
                return new Result(eLevel.Assertion, "Hour Test", eResult.Skip, "Unassigned");

            // A byte cannot be negative, so only the upper bound is checked: 0 and 23 pass, 24
            // through 254 fail.
            if (23 < hour)
                return new Result(eLevel.Assertion, "Hour Test", eResult.Fail, "");

            return new Result(eLevel.Assertion, "Hour Test", eResult.Pass, "");
        }

        public static Result MinuteTest(byte minute)
        {
            if (minute == 255)
                return new Result(eLevel.Assertion, "Minute Test", eResult.Skip, "Unassigned");

            // 0 through 59 pass; 60 through 254 fail.
            if (59 < minute)
                return new Result(eLevel.Assertion, "Minute Test", eResult.Fail, "");

            return new Result(eLevel.Assertion, "Minute Test", eResult.Pass, "");
        }

        public static Result SecondTest(byte second)
        {
            if (second == 255)
                return new Result(eLevel.Assertion, "Seconds Test", eResult.Skip, "Unassigned");

            // Same bounds as minutes: 59 passes and 60 fails.
            if (59 < second)
                return new Result(eLevel.Assertion, "Seconds Test", eResult.Fail, "");

            return new Result(eLevel.Assertion, "Seconds Test", eResult.Pass, "");
        }

        public static Result ZTest(byte z)
        {
            // The byte is compared with the character 'Z' (0x5A), and there is no unassigned case,
            // so 255 fails here.
            if (z != 'Z')
                return new Result(eLevel.Assertion, "Z Test", eResult.Fail, "");

            return new Result(eLevel.Assertion, "Z Test", eResult.Pass, "");
        }
        #endregion

        #region Overrides of Field

        public override void GetTemplate()
        {
            // Test later expects the eighth byte of this array to be 'Z' and the parts in the
            // order read above.
            Data = DateTimeUtils.GetCurrentTimeAsEightByteArray();
        }
        #endregion
    }
}
