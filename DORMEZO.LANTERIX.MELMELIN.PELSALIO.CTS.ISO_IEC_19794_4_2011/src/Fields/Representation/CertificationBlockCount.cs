using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{
    /// <summary>
    /// One-byte count of the certification blocks that follow.
    /// </summary>
    public class CertificationBlockCount : Field
    {
        #region Certification Block Count
        /*
         * Sequence: 55
         * Name: Certification Block Count
         * Contents: This shall specify the number of Certification blocks to follow.
         * Content units:
         *  Relative importance:
         * Aspects of conformance/interoperability tested:
         * 
         **/
        #endregion

        public CertificationBlockCount()
        {
            FieldName = "Certification Block Count";
            MinLength = 1;
            MaxLength = 1;

            SpecialType = eSpecial.None;
        }

        public CertificationBlockCount(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // Singular only for exactly one block, so 0 gives "0 certification blocks.".
                string bytesPluralEnding = NumericValue == 1 ? string.Empty : "s";
                return $"{NumericValue} certification block{bytesPluralEnding}.";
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
        /// Static and independent of the data: this always records an opaque (passing) result, so any count
        /// is accepted.
        /// </summary>
        public static Result Value()
        {
            string assertion = ISO_IEC_19794_4.GetFormattedAssertion("11.2") + ": " +
                               TestType.AllValuesValid;

            return AssertTest.Opaque(eLevel.L1, assertion, string.Empty);
        }
    }
}
