/*
 * Describes a two-byte height field marked with the Integer special type. It is parsed at an
 * offset, and Test adds only an Opaque result rather than a bound on the height.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation
{
    public class Height : Binary.Classes.Field
    {
        public Height() 
        { 
            base.FieldName = "Height";
            base.FieldNumber = 26; 
            base.MinLength = 2;
            base.MaxLength = 2; 
            base.SpecialType = eSpecial.Integer; 
        }

        public Height(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            // Any height, including 0, gets the same Opaque result, because the parsed data is not
            // passed in.
            return AssertTest.Opaque(eLevel.Field, "Value");
        }
    }
}
