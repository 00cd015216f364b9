/*
 * Reads a two-byte length and checks that it lies between 4 and 65535 inclusive, reporting under
 * assertion 25.1. Its SpecialType is Length, where the neighbouring fields use ConditionalOk.
 * VendorDefinedArea reads this value to size the vendor data that follows and subtracts 4 from it,
 * so the lower bound of 4 matches that subtraction.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes
{
    public class LengthOfData : Binary.Classes.Field
    {
        public LengthOfData()
        {
            FieldName = "Length of Data";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Length;
        }

        /// <summary>
        /// Chaining to this() sets the two-byte size before Parse runs.
        /// </summary>
        public LengthOfData(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("25.1"),
                TestType.WithinRange);
            return AssertTest.InclusiveRange(eLevel.Shall, assertion,
                Data, 4u, 65535u, true);
        }
    }
}
