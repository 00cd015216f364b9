/*
 * Checks the one-byte spatial sampling rate level of a representation under assertion 57 and adds
 * one level-1 range result unless OverrideData is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    public class SpatialSamplingrateLevel : Field
    {
        public SpatialSamplingrateLevel()
        {
            FieldName = "Spatial Sampling rate Level";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public SpatialSamplingrateLevel(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(57),
                TestType.WithinRange);

            // Levels 0 through 7 are accepted inclusive, so a zero byte passes with no warning,
            // unlike the pose angle fields, and 8 or more is out of range.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0u, 7u);
        }
    }
}
