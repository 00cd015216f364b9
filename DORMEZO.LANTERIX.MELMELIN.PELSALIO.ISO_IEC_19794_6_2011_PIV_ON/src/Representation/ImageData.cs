using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    /// <summary>
    /// 7.8.24
    /// Variable length field which begins at the 20th octet of the Representation. It denotes the block of data
    /// corresponding to the decoded iris image. The length of the record, beginning at Capture Device
    /// Vendor Identifier and ending with the last octet of the Image, are denoted by the Length of
    /// Representation in the General Record Header. The format of the data in raw image. 
    /// The image data shall be stored with any padding bytes needed to cause each row
    /// of pixels to end at an (8*k-6)-bit boundary, where k is a nonnegative integer 
    /// </summary>
    public class ImageData : Field
    {
        public ImageData()
        {
            FieldName = "Iris Image Data";
            MinLength = 1;
            // This upper bound is a fixed constant and is not derived from any other field.
            MaxLength = 4294967226;
            SpecialType = eSpecial.Image;
        }

        /// <summary>
        /// The length comes from the caller rather than from the field, because the image size is
        /// known only from the representation length; Parse receives it along with the start index.
        /// </summary>
        public ImageData(byte[] data, ulong index, ulong length) : this()
        {
            Data = Parse(data, index, length);
        }
    }
}
