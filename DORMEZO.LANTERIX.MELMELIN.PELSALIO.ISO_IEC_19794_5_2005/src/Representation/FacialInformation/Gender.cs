/*
 * Describes a one-byte gender field and parses it at an offset. Unless override data is present,
 * Test adds one Result from Value to the field's results.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    public class Gender : Binary.Classes.Field
    {
        public Gender() 
        { 
            base.FieldName = "Gender";
            base.FieldNumber = 6; 
            base.MinLength = 1;
            base.MaxLength = 1; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        public Gender(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            // 255 is singled out as INFO before the range check. Every other value outside 0 to 2,
            // such as 3 or 254, is left to InclusiveRange and gets no custom message.
            if (base.NumericValue == 255)
                return new Result(eLevel.Field, "Value", eResult.INFO, String.Format("Gender was unknown."));
            return AssertTest.InclusiveRange(eLevel.Field, "Value", base.Data, 0, 2);     
        }
    }
}
