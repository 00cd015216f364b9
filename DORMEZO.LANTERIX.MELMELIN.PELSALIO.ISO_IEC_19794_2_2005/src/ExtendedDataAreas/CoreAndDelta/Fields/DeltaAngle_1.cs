/*
 * Holds the first one-byte delta angle, parsed from the record at the offset given. Test adds an
 * opaque result, so any byte value from 0 to 255 is accepted here.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields
{
    public class DeltaAngle_1 : Binary.Classes.Field
    {
        public DeltaAngle_1()
        {
            FieldName = "Delta - Delta Angle 1";
            // Bytes
            MinLength = 1;
            // Bytes
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public DeltaAngle_1(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // When override data is present, the method returns after the base checks and adds no
            // value result.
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
