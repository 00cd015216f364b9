/*
 * Reads the 3-byte feature mask and, unless OverrideData is set, runs three L1 checks on it. The
 * value must not exceed 0xFFF, a nonzero mask must have its lowest bit set, and the
 * PupilOrIrisNotVisible bits must be clear.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    public class FeatureMask : Field
    {
        public FeatureMask()
        {
            FieldName = "Feature Mask";
            MinLength = 3;
            MaxLength = 3;
            SpecialType = eSpecial.None;
        }

        public FeatureMask(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// True when NumericValue shares any bit with the mask constant. TestForBlinkFlag turns
        /// that into an error.
        /// </summary>
        public bool PupilOrIrisNotVisible => (NumericValue & 0xFF000020) != 0;

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
            Results.Add(PropertiesAreSpecified());
            Results.Add(TestForBlinkFlag());
        }

        /// <summary>
        /// Reports Ok when those bits are clear and Error otherwise, so an image marked as having
        /// the pupil or iris not visible fails.
        /// </summary>
        public Result TestForBlinkFlag()
        {
            var assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.5.6") + " : Is Blink Flag Set for Full Frontal Image Type?";

            if(!PupilOrIrisNotVisible)
                return new Result(eLevel.L1, assertion, eResult.Ok, "Blink flag is not set - pupil/iris is visible");

            return new Result(eLevel.L1, assertion, eResult.Error, "Blink flag is set - pupil/iris is obstructed or not visible");
        }

        #region ---------- Tests ----------

        /// <summary>
        /// When the lowest bit is set the result is Ok; otherwise the whole value must be zero. For
        /// example, 0x000003 passes, 0x000000 passes and 0x000002 fails.
        /// </summary>
        private Result PropertiesAreSpecified()
        {
            var assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.5.6") + ": Are Properties Specified Without Flag Set?";
            return (NumericValue % 2 != 0)
                ? new Result(eLevel.L1, assertion, eResult.Ok, "Properties are specified with flag set")
                : AssertTest.Equal(eLevel.L1, assertion, NumericValue, 0);
        }

        private Result Value()
        {
            var assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.5.6");
            // Any value of 0x001000 or above fails.
            return AssertTest.LessThanEqual(eLevel.L1, assertion, Data, 0x00000FFF);
        }
        #endregion
    }
}
