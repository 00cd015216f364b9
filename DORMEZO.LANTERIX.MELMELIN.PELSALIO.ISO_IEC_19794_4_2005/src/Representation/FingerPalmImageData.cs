/*
 * Holds a variable-length run of image bytes. Its length comes from the caller instead of from
 * fixed length limits, and the class defines no Test of its own.
 */
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Exceptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2005.Fields.Representation
{
    public class FingerPalmImageData : Field
    {
        // Initialization
        public FingerPalmImageData()
        {
            this.FieldName = "Finger/Palm Image Data";
            this.MinLength = 0;
            // uint.MaxValue minus 14 is 4294967281. The same 14 is the lowest value that
            // LengthOfFingerDataBlock accepts.
            this.MaxLength = (uint.MaxValue - 14);
            this.SpecialType = eSpecial.Length;
        }

        /// <summary>
        /// Unlike the fixed-size fields, this constructor takes an explicit length and passes it to
        /// Parse.
        /// </summary>
        public FingerPalmImageData(byte[] data, ulong index, ulong length) : this()
        {
            this.Data = Parse(data, index, length);
        }
    }
}
