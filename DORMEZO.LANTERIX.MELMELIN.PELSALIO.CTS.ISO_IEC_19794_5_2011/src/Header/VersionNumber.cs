/*
 * Holds the four-byte version field of a header and checks its exact bytes. Test first compares
 * the field with the expected "030" value and then checks that it is not the byte-reversed form,
 * adding two results. OverrideData skips both checks. AutoFix overwrites Data with the expected
 * bytes, and GetTemplate reuses it.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Header
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

    /*
        Version_Number
          6.1.2.3
          OpenType=Fixed-Length
          FieldLength=4
    */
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
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
            // A byte-swapped field fails both checks: it differs from the expected bytes and it
            // equals the reversed pattern.
            Results.Add(LittleEndian());
        }

        /*
            The Version Number field shall be the ASCII encoding of “030”.
        */
        private Result Value()
        {
            string Assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(3), TestType.ValueIsExpected);

            // The three ASCII digit codes are followed by a zero byte to fill the fixed four-byte
            // length.
            byte[] Expected = new byte[] { 0x30, 0x33, 0x30, 0 };

            return AssertTest.Equal(eLevel.L1, Assertion, Data, Expected);
        }

        /*
            The Version Number field shall be interpreted as big endian.
        */
        private Result LittleEndian()
        {
            string Assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(4), TestType.NotLittleEndian);

            // These are the expected bytes in reverse order, so a match means the field was
            // written little endian.
            byte[] Reversed = new byte[] { 0, 0x30, 0x33, 0x30 };

            return AssertTest.NotEqual(eLevel.L1, Assertion, Data, Reversed);
        }

        #region Template
        public override void GetTemplate()
        {
            // The template uses the same bytes that AutoFix writes, so a fresh template passes
            // both Value and LittleEndian.
            AutoFix();
        }

        public override void AutoFix()
        {
            Data = new byte[] { 0x30, 0x33, 0x30, 0 };
        }
        #endregion
    }
}
