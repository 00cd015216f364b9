/*
 * Describes a one-byte source type field and grades its value before any generic check: reserved
 * values fail, vendor-defined values pass, and the remaining defined values go to InclusiveRange.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation
{
    public class SourceType : Binary.Classes.Field
    {
        public SourceType() 
        { 
            base.FieldName = "Source Type";
            base.FieldNumber = 28; 
            base.MinLength = 1;
            base.MaxLength = 1; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        public SourceType(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            // Values from 8 to 127 fail with an empty message, and 128 to 255 pass as
            // vendor-defined, so for one byte only 0 to 7 reach the range check. For example, 6 is
            // checked there, 9 fails here and 200 passes here.
            if (base.NumericValue >= 8 && base.NumericValue <= 127)
                return new Result(eLevel.Field, "Value", eResult.FAIL, "");
            else if (base.NumericValue >= 128 && base.NumericValue <= 255)
                return new Result(eLevel.Field, "Value", eResult.PASS, String.Format("Value falls with Vendor Definition."));  

            return AssertTest.InclusiveRange(eLevel.Field, "Value", base.Data, 0, 7);     
        }
    }
}
