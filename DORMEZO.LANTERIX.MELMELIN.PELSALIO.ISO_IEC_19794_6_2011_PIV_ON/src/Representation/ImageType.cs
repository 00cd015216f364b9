using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    /// <summary>
    /// 7.8.13
    /// Fixed length field 1 octet in size. This field shall specify the source type of the iris image. The
    /// 6-06-03 record medium profile identifies a single captured iris image represented by a rectilinear
    /// image of iris information.
    /// </summary>
    public class ImageType : Field
    {
        public ImageType()
        {
            FieldName = "Image Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Parse reads the one-octet type at index. The bounds come from this().
        /// </summary>
        public ImageType(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// An override skips the type check but keeps the base checks.
        /// </summary>
        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        Result Value()
        {
            // The header carries numbered PIV assertion 16, so a failure can be traced to that
            // rule.
            var header = string.Format("{0}: Value", ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(16));
            // Only type 7 passes. The trailing false is passed through to Equal; its effect is
            // defined there.
            return AssertTest.Equal(eLevel.L1, header, Data, 7u, false);
        }
    }
}
