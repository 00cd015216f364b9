/*
 * Defines an opaque data field. Construction fixes its name, number 1, length bounds 0 to 65535
 * and special type, and Test adds one minor-level value result after the base checks.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Opaque.Fields
{
    using Binary.Classes;
    using Binary.Enumerations;

    public class
    Opaque
        : Field
    {
        public
        Opaque()
        {
            FieldName = "Opaque";
            FieldNumber = 1;
            MinLength = 0;
            MaxLength = 65535;
            SpecialType = eSpecial.Opaque;
        }

        public
        Opaque(byte[] data, uint index, uint length) : this()
        {
            // Chaining to this() sets that metadata before Data is filled from the bytes.
            Data = Parse(data, index, length);
        }

        public override void
        Test()
        {
            base.Test();

            // When OverrideData is set, the Value result is not added.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Library.Classes.Result
        Value()
        {
            return Library.AssertTest.Opaque(Library.Enumerations.eLevel.Minor, "Value", "");
        }
    }
}
