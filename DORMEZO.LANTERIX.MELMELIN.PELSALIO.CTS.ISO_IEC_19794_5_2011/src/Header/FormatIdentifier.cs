/*
 * Checks and repairs the four-byte field that opens the general header: Test adds one result
 * requiring the expected bytes and one rejecting them in reversed order, and GetTemplate and
 * AutoFix both write the expected bytes into Data.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Header
{
    public class FormatIdentifier : Field
    {
        public FormatIdentifier()
        {
            FieldName = "Format Identifier";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.None;
        }

        public FormatIdentifier(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // When OverrideData is set, only the base checks run and neither byte comparison is
            // recorded.
            if (OverrideData != null) return;

            Results.Add(Value());
            Results.Add(LittleEndian());
        }

        private Result Value()
        {
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(1),
                TestType.ValueIsExpected);
            var magicWord = new[] {(byte) 0x46, (byte) 0x41, (byte) 0x43, (byte) 0x00};

            return AssertTest.Equal(eLevel.L1, assertion, Data, magicWord);
        }

        private Result LittleEndian()
        {
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(2),
                TestType.NotLittleEndian);
            // These are the expected four bytes in reverse order, so a record written with swapped
            // byte order gets its own failing result.
            var littleEndian = new byte[] {0x00, 0x43, 0x41, 0x46};

            return AssertTest.NotEqual(eLevel.L1, assertion, Data, littleEndian);
        }

        public override void GetTemplate()
        {
            AutoFix();
        }

        public override void AutoFix()
        {
            // Whatever Data held before is replaced outright.
            Data = new byte[] { 0x46, 0x41, 0x43, 0x00 };
        }
    }
}
