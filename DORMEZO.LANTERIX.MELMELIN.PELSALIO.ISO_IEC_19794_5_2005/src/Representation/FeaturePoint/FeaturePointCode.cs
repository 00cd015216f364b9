/*
 * Describes a one-byte feature point code and accepts it only if it appears in a fixed list of
 * allowed codes, checked through AssertTest.MemberOf when no override data is present.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FeaturePoint
{
    public class FeaturePointCode : Binary.Classes.Field
    {
        public FeaturePointCode() 
        { 
            base.FieldName = "Feature Point Code";
            base.FieldNumber = 19; 
            base.MinLength = 1;
            base.MaxLength = 1; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        /// <summary>
        /// this() runs first, so the one-byte length is set before base.Parse reads from data.
        /// </summary>
        public FeaturePointCode(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            // The list holds 88 codes with gaps; for example, 46 is in it but 47 and 48 are not.
            // Values outside the list, such as 0 or 255, are left for MemberOf to report. The
            // array is built anew on every call to Value.
            uint[] values = new uint[] {33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 
                                        43, 44, 45, 46, 49, 50, 51, 52, 53, 54, 
                                        55, 56, 57, 58, 59, 60, 61, 62, 65, 66, 
                                        67, 68, 69, 70, 81, 82, 83, 84, 97, 98, 
                                        99, 100,113,129,130,131,132,133,134,135, 
                                        136,137,138,145,146,147,148,149,150,151, 
                                        152,153,154,155,156,157,158,159,161,162, 
                                        163,164,165,166,167,168,169,170,177,178, 
                                        179,180,181,182,193,194,195,196};//array of allowed feature point codes

            return AssertTest.MemberOf(eLevel.Field, "Value", base.Data, values);
        }
    }
}
