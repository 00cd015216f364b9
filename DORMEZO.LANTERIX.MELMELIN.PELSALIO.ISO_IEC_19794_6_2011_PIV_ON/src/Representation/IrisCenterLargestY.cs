/*
 * Holds a two-byte Y value. Its only own check adds an Opaque result with empty text, built
 * without Data.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    public class IrisCenterLargestY : Field
    {
        public IrisCenterLargestY()
        {
            FieldName = "Iris Center Largest Y";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public IrisCenterLargestY(byte[] data, UInt64 index)
            : this()
        {
            // Chaining to this() means FieldName and the two-byte width exist before Parse runs.
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // Override data stops Test after the base checks.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            // Data is not an argument here, so the bytes read play no part in this result.
            return
                AssertTest.Opaque(eLevel.L1, "Value", "");
        }
    }
}
