using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    /// <summary>
    /// 7.8.21
    /// Fixed length field 2 octets in size. This field shall specify the X coordinate of the iris center of the
    /// biometric feature.
    /// </summary>
    public class IrisCenterSmallestX : Field
    {
        public IrisCenterSmallestX()
        {
            FieldName = "Iris Center Smallest X";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Parse reads two octets at index. The bounds come from this().
        /// </summary>
        public IrisCenterSmallestX(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// With override data there is no result beyond the base checks.
        /// </summary>
        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        Result Value()
        {
            // The coordinate is never compared. The result only notes that the value is not
            // checked, and Data is not passed in.
            return AssertTest.Opaque(eLevel.L1, "Value", "");
        }
    }
}
