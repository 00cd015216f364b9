using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{
    /// <summary>
    /// Field for the four-byte length of one representation. The value is reported in bytes and
    /// checked against a lower bound of 41.
    /// </summary>
    public class RepresentationLength : Field
    {
        // Representation: One of the 16 possible Representations of the Biometric Sample contained within the Data Record.
        #region Representation Length
        /*
         *  Sequence: 2
         *  Name: Representation Length
         *  Contents: This the length of the image record. It shall be a four-byte binary value, in the
         *  range 41 to 232-1 (4 294 967 295). The length of a given representation shall include
         *  any pad bytes added to the end to make it an integer number of bytes long. Pixels
         *  shall be consecutive and every row shall be filled out to a full byte boundary at the
         *  end of each row before the next row begins. The total record length, which includes
         *  the Representation Block and the Representation Header shall also be an integer
         *  number of bytes long.
         **/
        public RepresentationLength()
        {
            FieldName = "Representation Length";
            // Minimum and maximum length are both 4, so the parser reads exactly four bytes for
            // this field.
            MinLength = 4;
            MaxLength = 4;

            // Marks this field as a length value rather than an endian-flipped number, so the base
            // class treats it as a length.
            SpecialType = eSpecial.RepresentationLength;
        }

        public RepresentationLength(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // Picks the singular form only for exactly one byte, so 0 gives "0 bytes." and 1
                // gives "1 byte.".
                string bytesPluralEnding = NumericValue == 1 ? string.Empty : "s";
                return $"{NumericValue} byte{bytesPluralEnding}.";
            }
        }

        public override void Test()
        {
            base.Test();

            // Once override data is set, the value checks are skipped and only the base checks
            // recorded above remain.
            if (OverrideData != null)
                return;
            
            Results.Add(Value()); 
        }

        Result Value()
        {
            // Reported under the name "Value". The trailing flag is passed through to the
            // range check as it stands.
            return AssertTest.InclusiveRange(eLevel.L1, "Value",
                Data, 41U, 4294967279U, true);
        }
        #endregion
    }
}
