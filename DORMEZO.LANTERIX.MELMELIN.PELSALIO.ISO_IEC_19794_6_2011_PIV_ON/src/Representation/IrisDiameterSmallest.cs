/*
 * Holds a two-byte diameter and requires it to be at least 180. The check is labelled with PIV
 * assertion 29.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    public class IrisDiameterSmallest : Field
    {
        public IrisDiameterSmallest()
        {
            FieldName = "Iris Diameter Smallest";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public IrisDiameterSmallest(byte[] data, UInt64 index)
            : this()
        {
            // The default constructor runs first and fixes the two-byte width read by Parse.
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
            // Uses assertion 29 as the label prefix.
            string assertion = string.Format("{0}: Value",
                ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(29));
            // There is a lower bound only: 180 passes and 179 fails. Every larger value up to the
            // two-byte maximum passes.
            return
                AssertTest.GreaterThanEqual(eLevel.L1, assertion, Data,
                    180U);
        }
    }
}
