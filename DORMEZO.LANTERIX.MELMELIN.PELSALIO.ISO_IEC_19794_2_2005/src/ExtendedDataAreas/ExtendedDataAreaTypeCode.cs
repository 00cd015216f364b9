/*
 * Parses the two-byte type code of an extended data area. When tested, it first rejects codes in
 * the reserved ranges and otherwise requires the code to fall in one of two allowed bands.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas
{
    /// <summary>
    ///	(B) 2 Byte Extended Data Area Type Code
    /// </summary>
    public class ExtendedDataAreaTypeCode : Binary.Classes.Field
    {
        public ExtendedDataAreaTypeCode()
        {
            FieldName = "Extended Data Area Type Code";
            // Bytes
            MinLength = 2;
            // Bytes
            MaxLength = 2;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public ExtendedDataAreaTypeCode(byte[] data, ulong index)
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
            // 0 and 4 to 256 (0x100) are reported as reserved and returned early. For example, 5
            // produces "Value 5 is reserved." without reaching the range check.
            if ((NumericValue == 0) || ((NumericValue >= 4) && (NumericValue <= 0x100)))
                return new Library.Classes.Result(Library.Enumerations.eLevel.WHOLE, "Value",
                    Library.Enumerations.eResult.INVALID, string.Format("Value {0} is reserved.", NumericValue));

            // Any code left is tested against 1 to 3 and 257 to 65535, so 2 and 300 both pass.
            return Library.AssertTest.InclusiveTwoRanges(Library.Enumerations.eLevel.WHOLE, "Value", Data,
                1u, 3u, 257u, 65535u);
        }
    }
}
