/*
 * Reads the one-byte yaw pose angle and, unless OverrideData is set, requires it to be 0 under PIV
 * Table 12 Row 15, so any nonzero yaw fails at L1.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    public class PoseAngleYaw : Field
    {
        public PoseAngleYaw()
        {
            FieldName = "Pose Angle Yaw";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public PoseAngleYaw(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        #region ---------- Tests ----------

        public Result Value()
        {
            // The label produced is "PIV Profile Requirement (Table 12 Row 15)".
            var assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(15);
            return AssertTest.Equal(eLevel.L1, assertion, Data, 0x00);
        }
        #endregion
    }
}
