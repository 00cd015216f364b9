using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    /// <summary>
    /// 7.8.22
    /// Fixed length field 2 octets in size. This field shall specify the Y coordinate of the iris center of the
    /// biometric feature.
    /// </summary>
    public class IrisCenterSmallestY : Field
    {
        public IrisCenterSmallestY()
        {
            FieldName = "Iris Center Smallest Y";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Parse reads two octets at index. The bounds come from this().
        /// </summary>
        public IrisCenterSmallestY(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// With an override set, no value result is added.
        /// </summary>
        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        Result Value()
        {
            // The Y coordinate is never range-checked, and the result does not carry Data.
            return AssertTest.Opaque(eLevel.L1, "Value", "");
        }
    }
}
