/*
 * Defines the four-byte version number in the header. After the base checks, Test adds two
 * results: one that the bytes match the expected sequence exactly, and one that they are not that
 * sequence in reversed order, so a field written with its byte order swapped gets its own result.
 * GetTemplate and AutoFix both write the expected sequence.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Header
{
    public class VersionNumber : Field
    {
        public VersionNumber()
        {
            FieldName = "Version Number";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations.eSpecial.None;
        }

        public VersionNumber(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(Value());
            Results.Add(LittleEndian());
        }

        private Result Value()
        {
            byte[] oarrBytes = new byte[] { 0x30, 0x31, 0x30, 0x00 };
            return AssertTest.Equal(Library.Enumerations.eLevel.L1, "Assertion 2: Value is Big Endian", Data, oarrBytes);
        }

        private Result LittleEndian()
        {
            byte[] oarrBytes = new byte[] { 0x00, 0x30, 0x31, 0x30 };
            // Reversing the expected bytes gives this array, so a correct field never matches it.
            return AssertTest.NotEqual(Library.Enumerations.eLevel.L1, "Assertion 2.1: Value is not Little Endian", Data, oarrBytes);
        }

        public override void GetTemplate()
        {
            AutoFix();
        }

        public override void AutoFix()
        {
            Data = new byte[] { 0x30, 0x31, 0x30, 0x00 };
        }
    }
}
