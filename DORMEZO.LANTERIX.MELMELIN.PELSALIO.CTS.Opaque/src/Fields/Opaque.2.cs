/*
 * Describes an opaque field of 0 to 65535 bytes. The data constructor runs the parameterless one
 * first, so the name, limits and special type are set before Parse runs. Test adds a value
 * assertion.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Implementations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Opaque.Fields
{
    public class Opaque : Field
    {
        public Opaque()
        {
            FieldName = "Opaque";
            MinLength = 0;
            MaxLength = 65535;
            SpecialType = eSpecial.Opaque;
        }

        public Opaque(byte[] data, ulong index, ulong length) : this()
        {
            Data = Parse(data, index, length);
        }


        public override void Test()
        {
            base.Test();

            // With an override present, the value assertion is skipped and only the base results
            // remain.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }


        private static Result Value()
        {
            return AssertTest.Opaque(eLevel.Object, "Value", "");
        }
    }
}
