/*
 * Parses the one-byte reserved header field and, when tested, requires it to be zero.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.Fields.Header
{
    public class Reserved : Binary.Classes.Field
    {
        public Reserved()
        {
            FieldName = "Reserved";
            // Bytes
            MinLength = 1;
            // Bytes
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public Reserved(byte[] data, ulong index)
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
            // Any nonzero byte fails this equality check.
            return Library.AssertTest.Equal(Library.Enumerations.eLevel.WHOLE, "Value", Data, 0u);
        }
    }
}
