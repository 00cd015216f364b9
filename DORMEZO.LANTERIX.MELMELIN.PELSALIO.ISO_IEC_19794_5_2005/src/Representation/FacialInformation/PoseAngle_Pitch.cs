/*
 * Describes a one-byte pitch angle field and parses it at an offset through the base parser. In
 * Test it adds a single inclusive range check of 0 to 180 unless override data is present.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    public class PoseAngle_Pitch : Binary.Classes.Field
    {
        public PoseAngle_Pitch() 
        { 
            base.FieldName = "Pose Angle - Pitch";
            base.FieldNumber = 13; 
            base.MinLength = 1;
            base.MaxLength = 1; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        public PoseAngle_Pitch(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            // No special values are carved out here, so any byte from 181 to 255 is left to the
            // range check; for example, 200 lies outside 0 to 180.
            return AssertTest.InclusiveRange(eLevel.Field, "Value", base.Data, 0, 180);     
        }
    }
}
