/*
 * One-byte numeric field that must equal 0 under PIV assertion 15, shared with pitch and roll. The
 * parsing constructor chains to the parameterless one, so the setup is in place before Parse reads
 * at the offset. Test adds the result unless OverrideData is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class PoseAngleYaw : Field
    {
        #region Constructors
        public PoseAngleYaw() : base()
        {
            FieldName = "Pose Angle Yaw";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Numeric;
        }

        public PoseAngleYaw(Byte[] data, UInt64 index)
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
            String assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(15);
            // Any nonzero byte, such as 10, fails.
            return AssertTest.Equal(eLevel.Standard, assertion, Data, 0u, bReverseArray: true);
        }
    }
}
