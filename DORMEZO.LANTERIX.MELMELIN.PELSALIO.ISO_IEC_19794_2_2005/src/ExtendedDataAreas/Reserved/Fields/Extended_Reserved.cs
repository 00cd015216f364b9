/*
 * Holds the bytes of a reserved extended data area. The caller gives the length, anywhere from 0
 * to 65535 bytes. Test reports the contents as opaque.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.Reserved.Fields
{
    public class Extended_Reserved : Binary.Classes.Field
    {
        public Extended_Reserved()
        {
            FieldName = "Reserved Data Area";
            // Bytes
            MinLength = 0;
            // Bytes
            MaxLength = 65535;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public Extended_Reserved(byte[] data, ulong index, ulong length)
            : this()
        {
            // This overload takes an explicit length, because the area has no fixed size.
            Data = Parse(data, index, length);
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
            return Library.AssertTest.Opaque(Library.Enumerations.eLevel.WHOLE, "Value");
        }
    }
}
