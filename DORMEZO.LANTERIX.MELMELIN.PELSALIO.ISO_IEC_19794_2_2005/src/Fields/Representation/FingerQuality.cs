/*
 * Parses the one-byte finger quality and, when tested, requires a value from 0 to 100 inclusive.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.Fields.Representation
{
    public class FingerQuality : Binary.Classes.Field
    {
        public FingerQuality()
        {
            FieldName = "Finger Quality";
            // Bytes
            MinLength = 1;
            // Bytes
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public FingerQuality(byte[] data, ulong index)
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
            // Bytes from 101 to 255 fail this range check.
            return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.WHOLE, "Value", Data, 0u, 100u);
        }
    }
}
