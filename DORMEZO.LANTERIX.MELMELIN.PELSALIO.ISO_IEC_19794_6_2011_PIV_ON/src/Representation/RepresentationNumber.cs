/*
 * Holds the two-byte representation number and checks it against the inclusive range 1 to 2. The
 * result is labelled with PIV assertion 14.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    public class RepresentationNumber : Field
    {
        public RepresentationNumber()
        {
            FieldName = "Representation Number";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public RepresentationNumber(byte[] data, UInt64 index)
            : this()
        {
            // this() sets FieldName and the two-byte width before Parse reads the value.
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
            // Assertion 14 supplies the label prefix.
            string assertion = string.Format("{0}: Value",
                ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(14));
            // 1 and 2 pass, and 0 and 3 fail. As in EyeLabel, false is passed as the sixth
            // argument, which the header's range checks omit.
            return
                AssertTest.InclusiveRange(eLevel.L1, assertion, Data,
                    0x0001U, 0x0002U, false);
        }
    }
}
