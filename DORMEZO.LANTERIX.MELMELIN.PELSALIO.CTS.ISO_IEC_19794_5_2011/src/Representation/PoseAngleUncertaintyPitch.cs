/*
 * Checks the one-byte pitch uncertainty of a representation under assertion 45 and adds one
 * level-1 result when no override is present.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    public class PoseAngleUncertaintyPitch : Field
    {
        public PoseAngleUncertaintyPitch()
        {
            FieldName = "Pose Angle Uncertainty - Pitch";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public PoseAngleUncertaintyPitch(byte[] data, ulong index) : this()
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
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(45),
                TestType.WithinRange);

            // Zero is reported as unspecified with a warning and returns before the range test,
            // because it lies below that test's lower bound of 1.
            if (NumericValue == 0)
            {
                return new Result(eLevel.L1, assertion, eResult.Warning, "Value was Unspecified.");
            }

            // Nonzero bytes must fall within 1 through 181 inclusive, so 181 passes and 182 is out
            // of range.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 1u, 181u);
        }
    }
}
