using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    /// <summary>
    /// 7.8.9
    /// Fixed length field 2 octets in size. This field shall specify the horizontal dimension of the image in
    /// pixels. Horizontal dimension shall be between 288 and 448 pixels inclusive.
    /// </summary>
    public class ImageWidth : Field
    {
        public ImageWidth()
        {
            FieldName = "Image Width";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.ImageWidth;
        }

        /// <summary>
        /// Parse reads the two-octet width at index. The bounds come from this().
        /// </summary>
        public ImageWidth(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        Result Value()
        {
            // The header is tied to PIV assertion 19.
            var header = string.Format("{0}: Value", ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(19));
            // Both limits pass: 288 and 448 are accepted, while 287 and 449 fail. The false flag
            // goes straight to InclusiveRange.
            return AssertTest.InclusiveRange(eLevel.L1, header, Data, 288u, 448u, false);
        }
    }
}
