/*
 * Declares a fixed one-byte count field: construction sets its name and an exact length of one
 * byte and can parse from an index. Test adds one L1 result for assertion 31 after the base checks
 * unless override data is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    /// <summary>
    /// Single-byte quality block count, listed under assertion T-31 but never range checked.
    /// </summary>
    public class NumberofQualityBlocks : Field
    {
        public NumberofQualityBlocks()
        {
            FieldName = "Number of Quality Blocks";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public NumberofQualityBlocks(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // Override data ends the method here, leaving only what base.Test recorded.
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            // No Data is passed on, so the recorded result cannot depend on the byte's value.
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(31),
                TestType.AllValuesValid);

            // Not Used, Just for Display
            return AssertTest.Opaque(eLevel.L1, assertion, "");
        }
    }
}
