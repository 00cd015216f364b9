/*
 * Checks the one-byte roll uncertainty of the pose angle. Test adds one result: a warning when the
 * value is zero, otherwise a check that it lies in the range 1 to 181. OverrideData skips the
 * check.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

    public class PoseAngleUncertaintyRoll : Field
    {
        public PoseAngleUncertaintyRoll()
        {
            FieldName = "Pose Angle Uncertainty - Roll";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public PoseAngleUncertaintyRoll(byte[] data, ulong index)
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
        }

        private Result Value()
        {
            string testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(46), TestType.WithinRange);
            // Zero is tested before the range so that it gives a warning, not a range error. For
            // example, 90 passes, 182 fails, and 0 warns.
            if (NumericValue == 0)
            {
                return new Result(eLevel.L1, testAssertion, eResult.Warning, "Value was Unspecified.");
            }

            return AssertTest.InclusiveRange(eLevel.L1, testAssertion, Data, 1, 181);
        }
    }
}
