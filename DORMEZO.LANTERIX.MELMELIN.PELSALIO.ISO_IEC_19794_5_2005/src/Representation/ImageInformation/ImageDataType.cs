/*
 * Describes a one-byte image data type field and allows only 0 or 1, checked by InclusiveRange
 * after the base checks unless override data is present.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation
{
    public class ImageDataType : Binary.Classes.Field
    {
        public ImageDataType() 
        { 
            base.FieldName = "Image Data Type";
            base.FieldNumber = 24; 
            base.MinLength = 1;
            base.MaxLength = 1; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        public ImageDataType(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            // Any other byte, such as 2, falls outside the 0 to 1 range; this field has no vendor
            // or reserved band.
            return AssertTest.InclusiveRange(eLevel.Field, "Value", base.Data, 0, 1);    
        }
    }
}
