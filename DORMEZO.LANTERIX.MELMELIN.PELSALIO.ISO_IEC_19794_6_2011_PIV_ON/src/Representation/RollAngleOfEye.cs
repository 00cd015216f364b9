/*
 * Holds the two-byte roll angle and requires it to be at most 20. The result is labelled with PIV
 * assertion 23.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    public class RollAngleOfEye : Field
    {
        public RollAngleOfEye()
        {
            FieldName = "Roll Angle of Eye";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public RollAngleOfEye(byte[] data, UInt64 index)
            : this()
        {
            // Chaining to this() gives the field its name and two-byte width before Parse.
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // If override data is set, the upper-bound check is not added.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            // Assertion 23 supplies the label prefix.
            string assertion = string.Format("{0}: Value",
                ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(23));
            // There is an upper bound only: 20 passes and 21 fails, and no lower bound is checked
            // here.
            return
                AssertTest.LessThanEqual(eLevel.L1, assertion,
                    Data, 20U);
        }
    }
}
