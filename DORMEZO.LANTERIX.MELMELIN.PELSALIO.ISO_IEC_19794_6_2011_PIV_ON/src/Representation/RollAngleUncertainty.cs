/*
 * Holds the two-byte roll angle uncertainty and requires it to be at most 5. The result is
 * labelled with PIV assertion 24.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    public class RollAngleUncertainty : Field
    {
        public RollAngleUncertainty()
        {
            FieldName = "Roll Angle Uncertainty";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public RollAngleUncertainty(byte[] data, UInt64 index)
            : this()
        {
            // The parameterless constructor runs first, setting the two-byte width for Parse.
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // Override data ends Test after the base checks.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            // The label is assertion 24 followed by ": Value".
            string assertion = string.Format("{0}: Value",
                ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(24));
            // 5 passes and 6 fails. No lower bound is checked here.
            return
                AssertTest.LessThanEqual(eLevel.L1, assertion, Data, 5U);
        }
    }
}
