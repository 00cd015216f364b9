/*
 * Describes a three-byte property mask field and checks it twice in Test: first an upper bound on
 * the whole value, then a test of its lowest bit, with both results appended in that order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    public class PropertyMask : Binary.Classes.Field
    {
        public PropertyMask() 
        { 
            base.FieldName = "Property Mask";
            base.FieldNumber = 10; 
            base.MinLength = 3;
            base.MaxLength = 3; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        public PropertyMask(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.MaxValue());
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result MaxValue()
        {
            // 0x7FF is 2047, so only the low eleven bits may be set; for example, 0x800 exceeds
            // it.
            return AssertTest.LessThanEqual(eLevel.Field, "Max Value", base.Data, 0x7FF);
        }

        public Library.Classes.Result Value()
        {
            // An odd value has bit 0 set, and zero also passes. So 0x000 and 0x005 pass, while
            // 0x004 fails with an empty message.
            if (base.NumericValue == 0 || (base.NumericValue % 2) == 1)
                return new Result(eLevel.Field, "Value", eResult.PASS, "");

            return new Result(eLevel.Field, "Value", eResult.FAIL, "");
        }
    }
}
