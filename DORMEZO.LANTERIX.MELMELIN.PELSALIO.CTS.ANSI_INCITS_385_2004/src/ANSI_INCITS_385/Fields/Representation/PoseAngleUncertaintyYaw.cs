/*
 * One-byte numeric field that must be 0 under PIV assertion 16, the same assertion as the other
 * two uncertainty fields. Test runs base.Test first and adds the equality result only when
 * OverrideData is null. The class has no AutoFix or GetTemplate override.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class PoseAngleUncertaintyYaw : Field
    {
        #region Constructors
        public PoseAngleUncertaintyYaw() : base()
        {
            FieldName = "Pose Angle Uncertainty Yaw";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Numeric;
        }

        public PoseAngleUncertaintyYaw(Byte[] data, UInt64 index)
            : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        public Result Value()
        {
            String assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(16);
            // A stored 0 passes and every other value fails, for example 90.
            return AssertTest.Equal(eLevel.Standard, assertion, Data, 0u, bReverseArray: true);
        }
    }
}
