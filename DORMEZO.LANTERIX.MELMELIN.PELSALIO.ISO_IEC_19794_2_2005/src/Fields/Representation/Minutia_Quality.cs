/*
 * Parses the one-byte minutia quality and, when tested, requires a value from 0 to 100 inclusive.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.Fields.Representation
{
    public class Minutia_Quality : Binary.Classes.Field
    {
        public Minutia_Quality()
        {
            FieldName = "Minutia Quality";
            // Bytes
            MinLength = 1;
            // Bytes
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public Minutia_Quality(byte[] data, ulong index)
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
            // A quality byte of 101 or higher fails this range check.
            return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.WHOLE, "Value",
                Data, 0u, 100u);
        }
    }
}
