/*
 * Describes a two-byte horizontal position field. It is parsed like the other fixed-length fields,
 * but Value returns an Opaque result instead of comparing the bytes against any bound.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FeaturePoint
{
    public class HorizontalPosition_X : Binary.Classes.Field
    {
        public HorizontalPosition_X() 
        { 
            base.FieldName = "Horizontal Position (X)";
            base.FieldNumber = 20; 
            base.MinLength = 2;
            base.MaxLength = 2; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        public HorizontalPosition_X(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            // No bound is applied here, so any two-byte value from 0 to 65535 yields the same
            // Opaque result.
            return AssertTest.Opaque(eLevel.Field, "Value");
        }
    }
}
