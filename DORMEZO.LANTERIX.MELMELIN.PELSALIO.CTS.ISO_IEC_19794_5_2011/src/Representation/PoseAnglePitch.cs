/*
 * Checks the one-byte pitch angle of a representation under assertion 42 and records one level-1
 * result unless the field is overridden.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    public class PoseAnglePitch : Field
    {
        public PoseAnglePitch()
        {
            FieldName = "Pose Angle - Pitch";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public PoseAnglePitch(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }
        public override void Test()
        {
            base.Test();

            // With OverrideData set, the base.Test results stand alone and no range result is
            // added.
            if (OverrideData != null) return;

            Results.Add(Value());
        }
        private Result Value()
        {
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(42),
                TestType.WithinRange);

            // 0 means unspecified and gives a warning; encoded pitch values are 1 through 181
            // inclusive.
            if (NumericValue == 0)
                return new Result(eLevel.L1, assertion, eResult.Warning, "Value was Unspecified.");

            // The zero case has already returned, so this call judges the raw one-byte Data
            // against 1 and 181; a byte of 200, for example, lies outside that span.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 1u, 181u);
        }
    }
}
