/*
 * Describes a one-byte yaw angle field and validates it with a single inclusive range of 0 to 180,
 * which is skipped when OverrideData is non-null.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    public class PoseAngle_Yaw : Binary.Classes.Field
    {
        public PoseAngle_Yaw() 
        { 
            base.FieldName = "Pose Angle - Yaw";
            base.FieldNumber = 12; 
            base.MinLength = 1;
            base.MaxLength = 1; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        public PoseAngle_Yaw(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            // base.Test runs before the override check, so its results are kept even when the
            // value check is skipped. For example, a stored 180 is within the bound and 181 is
            // not.
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            return AssertTest.InclusiveRange(eLevel.Field, "Value", base.Data, 0, 180);   
        }
    }
}
