using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    /// <summary>
    /// 7.8.19
    /// Fixed length field 2 octets in size. This field shall specify the horizontal width of the iris in pixels. The
    /// iris diameter shall not exceed 280 pixels (performance may not be optimal).
    /// </summary>
    public class IrisDiameterLargest : Field
    {
        public IrisDiameterLargest()
        {
            FieldName = "Iris Diameter Largest";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Parse reads two octets at index. The bounds come from this().
        /// </summary>
        public IrisDiameterLargest(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// An override leaves only the base checks in place.
        /// </summary>
        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        Result Value()
        {
            // The header is tied to PIV assertion 30.
            var header = string.Format("{0}: Value", ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(30));
            // 280 itself passes, and there is no lower limit, so zero also passes.
            return AssertTest.LessThanEqual(eLevel.L1, header, Data, 280u);
        }
    }
}
