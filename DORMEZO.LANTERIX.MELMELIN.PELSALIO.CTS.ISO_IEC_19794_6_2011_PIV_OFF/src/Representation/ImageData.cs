/*
 * Holds the variable-length image bytes of a representation; unlike the fixed-size fields, its
 * constructor takes an explicit length and it adds no checks of its own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
    public class ImageData : Field
    {
        public ImageData()
        {
            FieldName = "Iris Image Data";
            MinLength = 1;
            // This upper bound is the same number that ImageDataLength accepts as its maximum.
            MaxLength = 4294967226;
            SpecialType = eSpecial.Image;
        }

        public ImageData(byte[] data, ulong index, ulong length)
            : this()
        {
            // The caller supplies length, typically read from a separate length field.
            Data = Parse(data: data, index: index, length: length);
        }
    }
} // End of namespace
