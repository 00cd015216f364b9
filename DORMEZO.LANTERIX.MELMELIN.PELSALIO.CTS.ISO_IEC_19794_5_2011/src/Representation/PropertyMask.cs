/*
 * Validates the three-byte property mask of a representation with three level-1 results under
 * assertion 38 (an upper bound, reserved bits, and the lowest bit), and PupilOrIrisNotVisible
 * gives other code a read-only bit test.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    public class PropertyMask : Field
    {
        public PropertyMask()
        {
            FieldName = "Property Mask";
            MinLength = 3;
            MaxLength = 3;
            SpecialType = eSpecial.None;
        }

        public PropertyMask(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Convenience Method to Determine If Pupil or Iris Are Not Visible
        /// </summary>
        /// <returns>true or false</returns>
        public bool PupilOrIrisNotVisible
        {
            get
            {
                // The result is true whenever NumericValue shares any set bit with this mask, so
                // 0x20 gives true and 0x1F gives false.
                uint signatureMask = 0xFF000020;
                uint result = NumericValue & signatureMask;
                return result != 0;
            }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;

            Results.Add(Value());
            Results.Add(ReservedAreZero());
            Results.Add(PropertiesAreSpecified());
        }

        private Result Value()
        {
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(38),
                TestType.LessThanEqualToMax);
            // Any value above 2047 also has a bit set at position 11 or higher, so the
            // reserved-bit check below reports it too.
            return AssertTest.LessThanEqual(eLevel.L1, assertion, Data, 2047u, false);
        }

        private Result PropertiesAreSpecified()
        {
            var assertion = string.Format("{0}: Properties Are Specified Or All Are 0", ISO_IEC_19794_5.GetFormattedAssertion(38));
            // The lowest bit gates the rest: when it is 0, the whole mask must be 0, so 0x0006
            // fails while 0x0007 or 0x0001 gives Ok.
            uint lsb = NumericValue%2;

            if (lsb == 0)
            {
                return AssertTest.Equal(eLevel.L1, assertion, NumericValue, 0, false);
            }

            return new Result(eLevel.L1, assertion, eResult.Ok, "");

        }

        private Result ReservedAreZero()
        {
            var assertion = string.Format("{0}: Reserved Bits Are 0", ISO_IEC_19794_5.GetFormattedAssertion(38));

            // The mask keeps bits 11 and up, so 0x0800 leaves 0x0800 and fails, while 0x07FF
            // leaves 0 and passes.
            uint reservedMask = 0xFFFFF800;
            uint result = NumericValue & reservedMask;

            return AssertTest.Equal(eLevel.L1, assertion, result, 0u, false);
        }

    }
}
