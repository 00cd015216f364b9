/*
 * Parses the first one-byte index of a ridge count entry. Test records it as opaque, so any index
 * value is accepted.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.RidgeCount.Fields
{
    public class RidgeCountData_Index_1 : Binary.Classes.Field
    {
        public RidgeCountData_Index_1()
        {
            FieldName = "Ridge Count Data - Index 1";
            // Bytes
            MinLength = 1;
            // Bytes
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public RidgeCountData_Index_1(byte[] data, ulong index)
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
