/*
 * Defines the single field of an opaque security block, which accepts any content from 0 to 65535
 * bytes and has no special type. The data constructor sets those limits first, then keeps what the
 * inherited Parse returns. Test runs the base tests and adds one L1 "Value" assertion unless
 * OverrideData is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Opaque.Fields
{
    public class Opaque :
        Field
    {
        public Opaque()
        {
            FieldName = "Opaque";
            MinLength = 0;
            MaxLength = 65535;
            SpecialType = eSpecial.None;
        }
        /// <summary>
        /// Chaining to the parameterless constructor sets the name and length limits before Parse
        /// reads length bytes starting at index.
        /// </summary>
        public Opaque(byte[] data, ulong index, ulong length) :
            this()
        {
            Data = Parse(data, index, length);
        }

        public override void Test()
        {
            base.Test();
            // With OverrideData present, no value assertion is added.
            if (OverrideData != null)
            {
            }
            else
            {
                Results.Add(Value());
            }
        }

        private Result Value()
        {
            Result testResult = null;
            testResult = AssertTest.Opaque(eLevel.L1, "Value", "");

            return testResult;
        }
    }
}
