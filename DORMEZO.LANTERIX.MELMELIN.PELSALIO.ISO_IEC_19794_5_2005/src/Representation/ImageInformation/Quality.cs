/*
 * Describes a two-byte quality field and, unless override data is present, requires its parsed
 * value to equal 0 through AssertTest.Equal.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation
{
    public class Quality : Binary.Classes.Field
    {
        public Quality() 
        { 
            base.FieldName = "Quality";
            base.FieldNumber = 30; 
            base.MinLength = 2;
            base.MaxLength = 2; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        /// <summary>
        /// this() sets the two-byte length and big-endian type before base.Parse runs.
        /// </summary>
        public Quality(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value() 
        {
            // Any nonzero two-byte value, such as 1 or 100, is not equal to 0, the only value this
            // check accepts.
            return AssertTest.Equal(eLevel.Field, "Value", base.Data, 0);      
        }
    }
}
