using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{
    /// <summary>
    /// One-byte count of the quality blocks that follow in this representation.
    /// </summary>
    public class QualityBlockCount : Field
    {
        #region Quality Block Count
        /*
         * Sequence: 39
         * Name: Quality Block Count
         * Contents: This specifies the number of Quality Blocks to follow. The value of the field
         * indicates the number of biometric quality metrics included according to Table 34.
         * The value shall be equal to or greater than one.
         * Content units:
         *  Relative importance:
         * Aspects of conformance/interoperability tested:
         * 
         * Table 34
         * Bits 8-5: Reserved for future use.
         * Bit 4 Bit 3 Bit 2 Bit 1 Number of quality blocks
         * 0       0        0    0  No quality blocks exist for this representation.
         * 0       0        0    1  One quality block; quality score for this representation.
         * 0       0        1    0  Two quality blocks; quality block 2 refers to representation 1.
         * 0       0        1    1  Three quality blocks; quality block 2 refers to representation 1,
         *                          quality block 3 refers to representation 2.
         * …       …        …    …  …
         * 
         * 1       1        1    1  16 quality blocks; block 2 refers to representation 1, block 3
         *                          refers to representation 2, … block 16 refers to representation 15.
         * 
         **/
        #endregion

        public QualityBlockCount()
        {
            FieldName = "Quality Block Count";
            MinLength = 1;
            MaxLength = 1;

            SpecialType = eSpecial.None;
        }

        public QualityBlockCount(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // Singular only for exactly one block, so 0 gives "0 quality blocks.".
                string bytesPluralEnding = NumericValue == 1 ? string.Empty : "s";
                return $"{NumericValue} quality block{bytesPluralEnding}.";
            }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// Static and independent of the data: this always records an opaque (passing) result under "all
        /// values valid", so no value is ever rejected here.
        /// </summary>
        public static Result Value()
        {
            string assertion = ISO_IEC_19794_4.GetFormattedAssertion("10.1") + ": " +
                               TestType.AllValuesValid;

            return AssertTest.Opaque(eLevel.L1, assertion, string.Empty);
        }
    }
}
