/*
 * Holds the one-byte eye count and checks that it lies in the inclusive range 1 to 2. The result
 * is labelled with the PIV assertion built from number 7.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Header
{
    public class NumberOfEyesRepresented : Field
    {
        public NumberOfEyesRepresented()
        {
            FieldName = "Number of Eyes Represented";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public NumberOfEyesRepresented(byte[] data, UInt64 index)
            : this()
        {
            // The default constructor runs first and sets the one-byte length that this read
            // relies on.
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
            // The label is the text returned for assertion 7, followed by ": Value".
            string assertion = string.Format("{0}: Value",
                ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(7));
            // Both ends are inclusive: 1 and 2 pass, while 0 and 3 fail.
            return
                AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0x01U, 0x02U);
        }
    }
}
