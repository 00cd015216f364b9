/*
 * Parses the one-byte ridge count extraction method. When tested, it accepts only the values 0, 1
 * and 2.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.RidgeCount.Fields
{
    public class RidgeCountExtractionMethod : Binary.Classes.Field
    {
        public RidgeCountExtractionMethod()
        {
            FieldName = "Ridge Count Extraction Method";
            // Bytes
            MinLength = 1;
            // Bytes
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public RidgeCountExtractionMethod(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Library.Classes.Result Value()
        {
            // A method byte of 3 or higher fails this inclusive range check.
            return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.WHOLE, "Value",
                Data, 0u, 2u);
        }
    }
}
