/*
 * Holds the one-byte eye label and checks it against the inclusive range 1 to 2. The result is
 * labelled with PIV assertion 15.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    public class EyeLabel : Field
    {
        public EyeLabel()
        {
            FieldName = "Eye Label";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public EyeLabel(byte[] data, UInt64 index)
            : this()
        {
            // Chaining to this() fixes the one-byte width before Parse reads.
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
            // Assertion 15 supplies the prefix before ": Value".
            string assertion = string.Format("{0}: Value",
                ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(15));
            // Unlike the header's eye count check, this call passes false as a sixth argument. Its
            // effect is defined by AssertTest.InclusiveRange.
            return
                AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0x01U,
                    0x02U, false);
        }
    }
}
