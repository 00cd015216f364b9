/*
 * Describes a two-byte header field marked little-endian, parses it at a given offset and, unless
 * it is overridden, checks that its value is at least 1.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Header
{
    public class NumberOfFacialImages : Binary.Classes.Field
    {
        public NumberOfFacialImages() 
        { 
            base.FieldName = "Number of Facial Images";
            base.FieldNumber = 4; 
            base.MinLength = 2;
            base.MaxLength = 2; 
            base.SpecialType = eSpecial.LittleEndian;
        }

        public NumberOfFacialImages(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test()
        {
            base.Test();
            // Skips the value check when override data is present.
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }
    
        public Library.Classes.Result Value()
        {           
            // The upper bound is UInt16.MaxValue, the largest two-byte value, so in effect only 0
            // falls outside the range, for example a count of zero images.
            return AssertTest.InclusiveRange(eLevel.Field, "Value", base.Data, 1, UInt16.MaxValue);
        }
    }
}
