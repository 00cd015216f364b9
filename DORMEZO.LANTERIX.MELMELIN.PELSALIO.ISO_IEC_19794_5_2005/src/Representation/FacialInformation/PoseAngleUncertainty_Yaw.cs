/*
 * Describes a one-byte yaw uncertainty field and, unless override data is set, checks it with a
 * special case for zero followed by an inclusive range.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    public class PoseAngleUncertainty_Yaw : Binary.Classes.Field
    {
        public PoseAngleUncertainty_Yaw() 
        { 
            base.FieldName = "Pose Angle Uncertainty - Yaw";
            base.FieldNumber = 15; 
            base.MinLength = 1;
            base.MaxLength = 1; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        public PoseAngleUncertainty_Yaw(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            // Zero is reported as INFO ahead of the range check, because the range starts at 1 and
            // does not include it. For example, 0 gives INFO, 90 is checked against 1 to 181, and
            // 200 falls outside it.
            if (base.NumericValue == 0)
                return new Result(eLevel.Field, "Value", eResult.INFO, String.Format("Uncertainty is unspecified."));

            return AssertTest.InclusiveRange(eLevel.Field, "Value", base.Data, 1, 181);     
        }
    }
}
