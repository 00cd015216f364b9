/*
 * Holds the second one-byte delta angle, parsed at the offset given. Test reports it as opaque, so
 * the byte is shown but not limited to a range.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields
{
    public class DeltaAngle_2 : Binary.Classes.Field
    {
        public DeltaAngle_2()
        {
            FieldName = "Delta - Delta Angle 2";
            // Bytes
            MinLength = 1;
            // Bytes
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public DeltaAngle_2(byte[] data, ulong index)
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
