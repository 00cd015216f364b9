/*
 * Describes a two-byte big-endian field and sorts its numeric value into three bands before any
 * generic range check: a reserved band that fails, a vendor band that passes, and the defined
 * values 0 to 7.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    public class Expression : Binary.Classes.Field
    {
        public Expression() 
        { 
            base.FieldName = "Expression";
            base.FieldNumber = 11; 
            base.MinLength = 2;
            base.MaxLength = 2; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        public Expression(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            // Values from 8 to 32767 fail with an empty message, and values from 32768 to 65535
            // pass as vendor-defined. Anything else, which for two bytes means only 0 to 7, goes
            // to the final InclusiveRange call; for example, 5 reaches it and 40000 passes here.
            if (base.NumericValue >= 8 && base.NumericValue <= 32767)
                return new Result(eLevel.Field, "Value", eResult.FAIL, "");
            else if (base.NumericValue >= 32768 && base.NumericValue <= 65535)
                return new Result(eLevel.Field, "Value", eResult.PASS, String.Format("Value falls with Vendor Definition."));

            return AssertTest.InclusiveRange(eLevel.Field, "Value", base.Data, 0, 7);     
        }
    }
}
