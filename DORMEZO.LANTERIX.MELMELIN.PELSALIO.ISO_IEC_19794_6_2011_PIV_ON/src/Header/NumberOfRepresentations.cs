/*
 * Holds the two-byte representation count and checks that it lies in the inclusive range 1 to 2.
 * The check is labelled with PIV assertion 5. Unlike most fields here, the field is tagged with a
 * special type.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Header
{
    public class NumberOfRepresentations : Field
    {
        public NumberOfRepresentations()
        {
            FieldName = "Number of Representations";
            MinLength = 2;
            MaxLength = 2;
            // Sets eSpecial.NumberOfRepresentations instead of None, which singles this field out
            // to code that reads SpecialType.
            SpecialType = eSpecial.NumberOfRepresentations;
        }

        public NumberOfRepresentations(byte[] data, UInt64 index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // If override data is present, Test stops after the base checks.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = string.Format("{0}: Value",
                ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(5));
            // The value is read from two bytes: a count of 2 passes, while 0 and 3 fail.
            return
                AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0x01U,
                    0x02U);
        }
    }
}
