/*
 * Holds a variable-length block of image bytes whose length is supplied by the caller, and records
 * only an Opaque result for it in Test.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation
{
    public class ImageData : Binary.Classes.Field
    {
        public ImageData() 
        { 
            base.FieldName = "Image Data";
            base.FieldNumber = 31; 
            base.MinLength = 0;
            base.MaxLength = UInt32.MaxValue - 32; 
            base.SpecialType = eSpecial.NoConversion; 
        }

        /// <summary>
        /// Unlike the fixed-length fields, this calls the static Field.Parse with an explicit
        /// length rather than base.Parse, because MinLength and MaxLength here do not pin the size
        /// to one value.
        /// </summary>
        public ImageData(byte[] data, uint index, uint length) : this() { base.Data = Binary.Classes.Field.Parse(data, index, length); }
        
        public override void Test() 
        { 
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value() 
        { 
            return AssertTest.Opaque(eLevel.Field, "Value");
        }
    }
}
