/*
 * Describes the four-byte format identifier at the start of the record header. It shows the bytes
 * as ASCII text, checks them against a fixed byte sequence and can write that sequence back.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Header
{
    public class FormatIdentifier : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public FormatIdentifier()
        {
            FieldName = "Format Identifier";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.None;
        }

        public FormatIdentifier(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                return (AsciiLib.ToString(Data));
            }
        }

        public override void AutoFix()
        {
            // GetTemplate reuses AutoFix, so a template gets the same bytes that Value expects.
            Data = new byte[] { 0x46, 0x4D, 0x52, 0x00 };
        }

        public override void GetTemplate()
        {
            AutoFix();
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            // Both checks are added, so a value stored in reversed byte order fails Value and also
            // fails LittleEndian.
            Results.Add(Value());
            Results.Add(LittleEndian());
        }

        private Result LittleEndian()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("1.2") + " - Value is not Little Endian";
            // The compare array is the expected sequence in reverse order.
            byte[] compare = new byte[] { 0x00, 0x52, 0x4D, 0x46 };
            return AssertTest.NotEqual(eLevel.L1, assert, Data, compare, true);
        }

        private Result Value()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("1.1") + " - Value is Big Endian";
            byte[] compare = new byte[] { 0x46, 0x4D, 0x52, 0x00 };
            return (AssertTest.Equal(eLevel.L1, assert, Data, compare, true));
        }
    }
}
