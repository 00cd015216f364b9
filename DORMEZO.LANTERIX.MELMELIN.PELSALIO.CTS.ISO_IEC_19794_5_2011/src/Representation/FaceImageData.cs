using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    /// <summary>
    /// Face Image Data
    /// C&S 692 10.3.5.2.31
    /// C&S ??? 10.3.2.?
    /// </summary>
    public class FaceImageData : Field
    {
        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        public FaceImageData()
        {
            // Length is open-ended because the block's size comes from a separate length value,
            // not a fixed width.
            FieldName = "Face Image Data";
            MinLength = 0;
            MaxLength = uint.MaxValue;
            SpecialType = eSpecial.Image;
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        /// <param name="length">Length of the Face Image Record Data.</param>
        public FaceImageData(byte[] data, ulong index, uint length)
            : this()
        {
            // The caller supplies the length, so this field takes the bytes it is given and has no
            // Test override of its own.
            Data = Parse(data, index, length);
        }
    }
}
