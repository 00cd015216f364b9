/*
 * Describes a one-byte colour space field and grades its value in three bands: reserved values
 * that fail, vendor values that pass, and defined values left to a range check.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation
{
    public class ImageColourSpace : Binary.Classes.Field
    {
        public ImageColourSpace() 
        { 
            base.FieldName = "Image Colour Space";
            base.FieldNumber = 27; 
            base.MinLength = 1;
            base.MaxLength = 1; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        public ImageColourSpace(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            // Skips Value when OverrideData is non-null.
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            // Both bands are checked before InclusiveRange, so for one byte only 0 to 4 reach it.
            // For example, 5 fails as reserved, 128 passes as vendor-defined, and 4 goes to the
            // range check.
            if (base.NumericValue >= 5 && base.NumericValue <= 127)
                return new Result(eLevel.Field, "Value", eResult.FAIL, String.Format("Value was a reserved value."));
            else if (base.NumericValue >= 128 && base.NumericValue <= 255)
                return new Result(eLevel.Field, "Value", eResult.PASS, String.Format("Value falls with Vendor Definition."));  

            return AssertTest.InclusiveRange(eLevel.Field, "Value", base.Data, 0, 4);     
        }
    }
}
