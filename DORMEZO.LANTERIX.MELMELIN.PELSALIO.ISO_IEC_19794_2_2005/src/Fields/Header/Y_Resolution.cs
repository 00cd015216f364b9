/*
 * Parses the two-byte vertical resolution. Its checks and default match the horizontal resolution
 * field: 98 is flagged for later testing, at least 99 is required, and AutoFix writes a fixed
 * default.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.Fields.Header
{
    public class Y_Resolution : Binary.Classes.Field
    {
        public Y_Resolution()
        {
            FieldName = "Y (vertical) Resolution";
            // Bytes
            MinLength = 2;
            // Bytes
            MaxLength = 2;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public Y_Resolution(byte[] data, ulong index)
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
            // A value of exactly 98 gives a future-test result with its own message instead of a
            // plain failure.
            if (NumericValue == 98)
                return new Library.Classes.Result(Library.Enumerations.eLevel.WHOLE, "Value",
                    Library.Enumerations.eResult.PELSALIO_FUTURE_TEST, "Value can not be lower than 98.45");

            // Any other value below 99 fails, for example 50. A value of 99 or higher passes.
            return Library.AssertTest.GreaterThanEqual(Library.Enumerations.eLevel.WHOLE, "Value", Data, 99u);
        }

        public override void AutoFix()
        {
            // A new zeroed two-byte array is made first, so the byte at index 0 ends up as 0.
            Data = new byte[2];

            // The second byte is set to 99, and the first byte stays zero.
            Data[1] = 99;
        }

        public override void GetTemplate()
        {
            AutoFix();
        }
    }
}
