/*
 * Describes a one-byte roll angle field. Its Test runs the base checks and then, when no override
 * data is set, applies the same 0 to 180 bound used for pitch and yaw.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    public class PoseAngle_Roll : Binary.Classes.Field
    {
        public PoseAngle_Roll() 
        { 
            base.FieldName = "Pose Angle - Roll";
            base.FieldNumber = 14; 
            base.MinLength = 1;
            base.MaxLength = 1; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        /// <summary>
        /// Chaining to this() sets the length of 1 and the big-endian type before base.Parse reads
        /// from data at index.
        /// </summary>
        public PoseAngle_Roll(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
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
