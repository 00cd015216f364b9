/*
 * Describes a one-byte hair colour field. Parsing happens in the data constructor and validation
 * in Test, which appends the Result that Value picks from the parsed number.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    public class HairColour : Binary.Classes.Field
    {
        public HairColour() 
        { 
            base.FieldName = "Hair Colour";
            base.FieldNumber = 9; 
            base.MinLength = 1;
            base.MaxLength = 1; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        public HairColour(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            // Checks run from most to least specific: 255 gives INFO for an unknown colour, 8 to
            // 254 give FAIL as reserved, and only 0 to 7 remain for InclusiveRange on the raw
            // bytes. For example, 200 fails here without reaching it.
            if (base.NumericValue == 255)
                return new Result(eLevel.Field, "Value", eResult.INFO, String.Format("Hair Colour was unknown."));
            else if (base.NumericValue >= 8 && base.NumericValue <= 254)
                return new Result(eLevel.Field, "Value", eResult.FAIL, String.Format("Hair Colour using a Reserved Value."));

            return AssertTest.InclusiveRange(eLevel.Field, "Value", base.Data, 0, 7);     
        }
    }
}
