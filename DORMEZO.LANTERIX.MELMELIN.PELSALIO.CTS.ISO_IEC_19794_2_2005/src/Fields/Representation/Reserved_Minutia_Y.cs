/*
 * Splits a two-byte field into two reserved high bits and a 14-bit minutia Y coordinate and shows
 * both. Each part is checked separately: the reserved bits must be 0, and Y must fit in 14 bits.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Representation
{
    public class Reserved_Minutia_Y : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public Reserved_Minutia_Y()
        {
            FieldName = "Reserved / Minutia Y";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public Reserved_Minutia_Y(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                return ($"Reserved: {Reserved}")
                        + Environment.NewLine + Environment.NewLine
                        + ($"Minutia Y: {MinutiaY}");
            }
        }

        public UInt32 MinutiaY
        {
            // Masking with ~0xC000 clears the top two bits of the 16-bit value. For example,
            // 0x4123 gives 0x0123, which is 291.
            get { return ((UInt32)(NumericValue & ~0xC000)); }
        }

        public UInt32 Reserved
        {
            // Shifting right by 14 keeps the top two bits, so 0x4123 gives 1, which fails
            // ReservedValue.
            get { return (NumericValue >> 14); }
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            // Each part gets its own result, so a bad reserved value does not hide the Y check.
            Results.Add(ReservedValue());
            Results.Add(MinutiaYValue());
        }

        private Result MinutiaYValue()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("20") + " - Minutia Y Value Within Range";
            // 16383 is the largest 14-bit value.
            return (AssertTest.InclusiveRange(eLevel.L1, assert, MinutiaY, (UInt32)0, (UInt32)16383));
        }

        private Result ReservedValue()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("19") + " - Reserved Value is 0";
            return (AssertTest.Equal(eLevel.L1, assert, Reserved, (UInt32)0));
        }
    }
}
