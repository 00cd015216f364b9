/*
 * Reads the one-byte core angle from a record at a given offset. When tested, it runs the base
 * checks and then adds only an opaque result for the byte, with no range limit on its value.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields
{
    public class CoreAngle : Binary.Classes.Field
    {
        public CoreAngle()
        {
            FieldName = "Core - Core Angle";
            // Bytes
            MinLength = 1;
            // Bytes
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public CoreAngle(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // With override data set, the value check is skipped and only the base class results
            // stay in Results.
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
