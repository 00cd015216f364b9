/*
 * Defines the four-byte header field that must hold a fixed byte sequence. Test checks the field
 * against that sequence and against its reverse, and AutoFix and GetTemplate write the expected
 * bytes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    public class FormatIdentifier : Binary.Classes.Field
    {
        #region Constructor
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

            this.Data = Parse(data, index);
        }
        #endregion

        /// <summary>
        /// Doesn't test length, because that already occurred
        /// </summary>
        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            // Both results are recorded. The expected bytes pass both, the reversed bytes fail
            // both, and any other value fails only the Value check.
            Results.Add(Value());
            Results.Add(NotLittleEndianValue());
        }

        /// <summary>
        /// Assertion 1: Value is Big Endian
        /// </summary>
        /// <returns></returns>
        private Result Value()
        {
            byte[] FMR = new byte[] { 0x46, 0x4D, 0x52, 0x00 }; // FMR\0
            return Library.AssertTest.Equal(eLevel.L1, "Assertion 1: Value is Big Endian", Data, FMR);
        }

        private Result NotLittleEndianValue()
        {
            byte[] FMR = new byte[] { 0x00, 0x52, 0x4D, 0x46 }; // \0RMF
            return Library.AssertTest.NotEqual(eLevel.L1, "Value is not Little Endian", Data, FMR);
        }

        /// <summary>
        /// The template takes the same bytes AutoFix writes, so a built template passes both
        /// checks.
        /// </summary>
        public override void GetTemplate()
        {
            AutoFix();
        }

        public override void AutoFix()
        {
            Data = new byte[] { 0x46, 0x4D, 0x52, 0x00 }; // FMR\0
        }
    }
}
