namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Representation
{
    using System;
    using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
    using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

    /// <summary>
    /// Minutia_Type_Minutia_X.
    /// </summary>
    public class Minutia_Type_Minutia_X : Field
    {
        /// <summary>
        /// Constructs an Minutia_Type_Minutia_X object.
        /// </summary>     
        public Minutia_Type_Minutia_X()
        {
            FieldName = "Minutia Type / Minutia X";
            // The field is exactly two bytes, so NumericValue holds a 16-bit value whose top two
            // bits are the minutia type and whose low fourteen bits are X.
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }
        /// <summary>
        /// Constructs an Minutia_Type_Minutia_X object.
        /// </summary>
        /// <param name="data">The record's byte[] data.</param>
        /// <param name="index">The Minutia_Type_Minutia_X's starting index.</param>
        public Minutia_Type_Minutia_X(byte[] data, UInt64 index)
            : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Gets 'Minutia_Type_Minutia_X' parsed value - Minutia Type
        /// </summary>
        public UInt32 MinutiaType { get { return NumericValue >> 14; } }

        /// <summary>
        /// Gets 'Minutia_Type_Minutia_X' parsed value - Minutia X
        /// </summary>
        public UInt32 MinutiaX { get { return (UInt32)(NumericValue & ~(UInt64)0xC000); } }

        /// <summary>
        /// Run Test.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // When override data is set, only the base checks are recorded and both range
            // assertions are skipped.
            if(OverrideData != null)
            {
                return;
            }

            // Results are added in assertion order, 17 then 18.
            Results.Add(MinutiaTypeValue());
            Results.Add(MinutiaXValue());
        }

        /// <summary>
        ///     17. Minutia Type shall be within the range 0 to 2.
        /// </summary>
        private Result MinutiaTypeValue()
        {
            String assertion = String.Format("{0} - {1}", ISO_IEC_19794_2.GetFormattedAssertion("17"), "Minutia Type Value Within Range");
            // Two bits give 0 to 3, so a type of 3 is the only value this check can reject. For
            // example, 0xC005 gives type 3 and fails.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, MinutiaType, 0u, 2u);
        }

        /// <summary>
        ///     18. Minutia X shall be within the range 0 to 0x3FFF.
        /// </summary>
        private Result MinutiaXValue()
        {
            String assertion = String.Format("{0} - {1}", ISO_IEC_19794_2.GetFormattedAssertion("18"), "Minutia X Value Within Range");
            // For example, 0x8123 splits into type 2 and X 0x0123, which is 291.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, MinutiaX, 0u, 0x3FFFu);
        }
    }
}
