/*
 * Describes and checks a four-byte header field. Parsing sets Data, and DataValueContext shows it
 * as text through AsciiLib. Test records two L1 checks: Data must equal a fixed four-byte sequence
 * and must not equal that sequence reversed. AutoFix and GetTemplate write the accepted sequence,
 * so the template passes Value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Header
{
    public class VersionNumber : Field
    {
        public VersionNumber()
        {
            FieldName = "Version Number";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.None;
        }

        public VersionNumber(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data: data, index: index);
        }

        public override string DataValueContext => AsciiLib.ToString(Data);

        /// <summary>
        /// Overwrites Data with exactly the bytes that Value accepts.
        /// </summary>
        public override void AutoFix()
        {
            Data = new byte[] { 0x30, 0x32, 0x30, 0x00 };
        }

        /// <summary>
        /// Delegates to AutoFix; the same byte array is written out three times in this file, and
        /// all copies must stay in step.
        /// </summary>
        public override void GetTemplate() // Need at least 1 template for automated testing.
        {
            AutoFix();
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(item: Value());
            Results.Add(item: LittleEndian());
        }

        /// <summary>
        /// The compared array is the accepted sequence reversed, so a byte-swapped field gets its
        /// own failing result.
        /// </summary>
        private Result LittleEndian()
        {
            byte[] littleEndian = { 0x00, 0x30, 0x32, 0x30 };

            return AssertTest.NotEqual(
                eLevel.L1,
                "Little Endian Value",
                Data,
                littleEndian);
        }

        private Result Value()
        {
            byte[] value = { 0x30, 0x32, 0x30, 0x00 };

            return AssertTest.Equal(
                eLevel.L1,
                "Value",
                Data,
                value);
        }
    }
} // End of namespace
