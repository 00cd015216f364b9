/*
 * Parses the two-byte horizontal resolution. When tested, it flags the value 98 for later checking
 * and otherwise requires at least 99. AutoFix and GetTemplate write a fixed default.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.Fields.Header
{
    public class X_Resolution : Binary.Classes.Field
    {
        public X_Resolution()
        {
            FieldName = "X (horizontal) Resolution";
            // Bytes
            MinLength = 2;
            // Bytes
            MaxLength = 2;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public X_Resolution(byte[] data, ulong index)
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
