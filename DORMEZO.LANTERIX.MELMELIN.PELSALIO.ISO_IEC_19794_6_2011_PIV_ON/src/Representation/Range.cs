/*
 * Holds a two-byte range value. Its check is an Unspecified test against 0, and if that is Ok, an
 * inclusive range test from 1 to 0xFFFE.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    public class Range : Field
    {
        public Range()
        {
            FieldName = "Range";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public Range(byte[] data, UInt64 index)
            : this()
        {
            // Chaining to this() sets the two-byte width before the data is parsed.
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            // A result that is not Ok is returned at once, and the range check is skipped.
            Result action = AssertTest.Unspecified(eLevel.L1, "Value", Data, 0x00U);
            if (action.Results != eResult.Ok)
            {
                return action;
            }

            // Inside the range check, 0 and 0xFFFF both fail, and every value from 1 to 0xFFFE
            // passes.
            return
                AssertTest.InclusiveRange(eLevel.L1, "Value", Data, 0x0001U,
                    0xFFFEU);
        }
    }
}
