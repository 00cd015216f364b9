/*
 * Holds the four-byte format identifier. Its checks compare Data with one fixed byte sequence and
 * with that sequence reversed. AutoFix and GetTemplate both write the fixed sequence.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Header
{
    public class FormatIdentifier : Field
    {
        public FormatIdentifier()
        {
            FieldName = "Format Identifier";
            // Equal minimum and maximum fix the field at exactly four bytes.
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.None;
        }

        public FormatIdentifier(byte[] data, UInt64 index)
            : this()
        {
            // Chaining to this() sets FieldName and the lengths before Parse runs.
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // When OverrideData is set, only the base checks run and neither byte comparison is
            // added.
            if (OverrideData != null)
                return;

            Results.Add(Value());
            Results.Add(LittleEndian());
        }

        private Result LittleEndian()
        {
            // The expected bytes in reverse order. A match yields its own failed result, so a
            // byte-swapped identifier gets a finding beyond the failed Value check.
            var noValue = new byte[] { 0x00, 0x52, 0x49, 0x49 };
            return
                AssertTest.NotEqual(eLevel.L1, "Little Endian Value", Data, noValue);
        }

        private Result Value()
        {
            var value = new byte[] { 0x49, 0x49, 0x52, 0x00 };
            return
                AssertTest.Equal(eLevel.L1, "Value", Data, value);
        }

        public override void AutoFix()
        {
            // Writes exactly the bytes that Value expects, so Value passes after AutoFix.
            Data = new byte[] { 0x49, 0x49, 0x52, 0x00 };
        }

        public override void GetTemplate()
        {
            // A template gets the same valid identifier that AutoFix writes.
            AutoFix();
        }
    }
}
