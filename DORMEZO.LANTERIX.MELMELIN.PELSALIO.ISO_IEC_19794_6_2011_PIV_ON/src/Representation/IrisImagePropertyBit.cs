using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    /// <summary>
    /// One byte that packs four two-bit subfields. Each subfield is masked and shifted down, then
    /// checked separately.
    /// </summary>
    public class IrisImagePropertyBit : Field
    {
        public IrisImagePropertyBit()
        {
            FieldName = "Iris Image Property Bit";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public IrisImagePropertyBit(byte[] data, UInt64 index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            // All four checks run on the same NumericValue and each adds its own result, so a
            // single byte can produce several failures.
            Results.Add(TestHoriz(NumericValue));
            Results.Add(TestVert(NumericValue));
            Results.Add(TestReserved(NumericValue));
            Results.Add(TestCompression(NumericValue));
        }

        /// <summary>
        /// Bits 0–1 hold the horizontal orientation. For example, 0x45 &amp; 0x03 gives 1, which
        /// passes.
        /// </summary>
        private static Result TestHoriz(uint value)
        {
            string assertion = string.Format("{0}: Horizontal Orientation Value",
               ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(18));
            uint convertedValue = value & 0x03;
            var validValues = new[] { 1U, 2U };
            return
                AssertTest.MemberOf(eLevel.L1, assertion, convertedValue,
                    validValues);
        }

        /// <summary>
        /// Bits 2–3 hold the vertical orientation. For example, (0x45 &amp; 0x0C) &gt;&gt; 2 gives
        /// 1, which passes.
        /// </summary>
        private static Result TestVert(uint value)
        {
            string assertion = string.Format("{0}: Vertical Orientation Value",
                ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(18));
            uint convertedValue = value & 0x0C;
            convertedValue >>= 2;
            var validValues = new[] { 1U, 2U };
            return
                AssertTest.MemberOf(eLevel.L1, assertion, convertedValue,
                    validValues);
        }

        /// <summary>
        /// Bits 4–5 are reserved and required to equal 0. For example, (0x45 &amp; 0x30) &gt;&gt; 4
        /// gives 0.
        /// </summary>
        private static Result TestReserved(uint value)
        {
            string assertion = string.Format("{0}: Reserved Value",
               ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(18));
            uint convertedValue = value & 0x30;
            convertedValue >>= 4;
            return
                AssertTest.Equal(eLevel.L1, assertion, convertedValue, 0);
        }

        /// <summary>
        /// Bits 6–7 hold the compression history, which must be 1. For example, (0x45 &amp; 0xC0)
        /// &gt;&gt; 6 gives 1, so 0x45 passes all four checks.
        /// </summary>
        private static Result TestCompression(uint value)
        {
            string assertion = string.Format("{0}: Compression History Value",
               ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(18));
            uint convertedValue = value & 0xC0;
            convertedValue >>= 6;
            return
                AssertTest.Equal(eLevel.L1, assertion, convertedValue, 1U);
        }
    }
}
