using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005.Fields.Representation
{
    /// <summary>
    /// One-byte Impression Type of the finger image header.
    /// </summary>
    public class ImpressionType : Field
    {
        public ImpressionType()
        {
            this.FieldName = "Impression Type";
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        public ImpressionType(byte[] data, ulong index) : this()
        {
            this.Data = Parse(data, index);
        }
    }
}
