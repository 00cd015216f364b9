/*
 * Parses the one-byte delta count and, when tested, checks that it lies between 0 and 15
 * inclusive.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields
{
    public class NumberOfDeltas : Binary.Classes.Field
    {
        public NumberOfDeltas()
        {
            FieldName = "Delta - Number of Deltas";
            // Bytes
            MinLength = 1;
            // Bytes
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public NumberOfDeltas(byte[] data, ulong index)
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
            // The byte data is compared directly, so a count of 16 or more fails this check.
            return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.WHOLE, "Value", Data, 0u, 15u);
        }
    }
}
