/*
 * Describes a one-byte face image type field and accepts only values 0 to 2, through a single
 * inclusive range check in Test that is skipped when override data is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation
{
    public class FaceImageType : Binary.Classes.Field
    {
        public FaceImageType() 
        { 
            base.FieldName = "Face Image Type";
            base.FieldNumber = 23; 
            base.MinLength = 1;
            base.MaxLength = 1; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        public FaceImageType(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            // There is no separate reserved or vendor band, so for example 3 and 255 are both
            // handled by the same range check.
            return AssertTest.InclusiveRange(eLevel.Field, "Value", base.Data, 0, 2);    
        }
    }
}
