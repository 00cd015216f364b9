using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005.Fields.Representation
{
    /// <summary>
    /// Test Assertions for the Count of Views field.
    /// </summary>
    public class CountOfViews : Field
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CountOfViews()
        {
            // FieldName also labels this field's entries in the results.
            FieldName = "Count of Views";
            // One byte exactly; Parse reads MinLength..MaxLength bytes from the record buffer.
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">Buffer of bytes containing the data for the entire record</param>
        /// <param name="index">Starting index into the bytes buffer for <see cref="CountOfViews"/> data </param>
        public CountOfViews(byte[] data, ulong index) : this()
        {
            // Data holds the parsed byte; index must point at this field within the whole record,
            // not at a sub-buffer.
            Data = Parse(data, index);
        }
        /// <summary>
        /// Run all tests for this field.
        /// </summary>
        public override void Test()
        {
            //---
            // Add BASE checks before this comment.
            base.Test();
            //---
            // Verify all Encoded Fields are in binary form.
            // This test detects OverrideData.
            // Add encoding checks after this comment.
            if (OverrideData != null) return;

            //---
            // Add ASSERTION test calls after this comment.
            Results.Add(Value());
        }
        /// <summary>
        /// Adds one result per Test run, so calling Test twice duplicates it.
        /// </summary>
        private Result Value()
        {
            // The lower bound of 1 is the real check here: a single byte cannot exceed 255, so the
            // upper bound only restates the field width.
            return AssertTest.InclusiveRange(eLevel.L1, "Value", Data, 1u, 255u);
        }
    }
}
