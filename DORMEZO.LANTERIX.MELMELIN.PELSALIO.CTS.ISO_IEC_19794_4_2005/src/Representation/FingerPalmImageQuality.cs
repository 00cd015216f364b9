using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005.Fields.Representation
{
    /// <summary>
    /// One-byte Finger/Palm Image Quality of the finger image header.
    /// </summary>
    public class FingerPalmImageQuality : Field
    {
        public FingerPalmImageQuality()
        {
            this.FieldName = "Finger/Palm Image Quality";
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        public FingerPalmImageQuality(byte[] data, ulong index) : this()
        {
            this.Data = Parse(data, index);
        }
    }
}
