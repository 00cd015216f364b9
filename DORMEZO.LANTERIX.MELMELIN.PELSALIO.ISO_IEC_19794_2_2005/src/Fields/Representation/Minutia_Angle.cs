/*
 * Parses the one-byte minutia angle. Test adds only an opaque result, so no value is rejected.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.Fields.Representation
{
    public class Minutia_Angle : Binary.Classes.Field
    {
        public Minutia_Angle()
        {
            FieldName = "Minutia Angle";
            // Bytes
            MinLength = 1;
            // Bytes
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public Minutia_Angle(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // With override data set, only the base class results are kept and no value result is
            // added.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Library.Classes.Result Value()
        {
            return Library.AssertTest.Opaque(Library.Enumerations.eLevel.WHOLE, "Value");
        }
    }
}
