using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005.Fields.Representation
{
    /// <summary>
    /// One-byte Finger/Palm Position of the finger image header.
    /// </summary>
    public class FingerPalmPosition : Field
    {
        public FingerPalmPosition()
        {
            this.FieldName = "Finger/Palm Position";
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        public FingerPalmPosition(byte[] data, ulong index) : this()
        {
            this.Data = Parse(data, index);
        }
    }
}
