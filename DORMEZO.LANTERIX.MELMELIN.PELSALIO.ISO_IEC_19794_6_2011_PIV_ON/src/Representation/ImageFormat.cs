/*
 * Holds the one-byte image format and requires it to equal one fixed value. The result is labelled
 * with PIV assertion 17.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    public class ImageFormat : Field
    {
        public ImageFormat()
        {
            FieldName = "Image Format";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public ImageFormat(byte[] data, UInt64 index)
            : this()
        {
            // The default constructor runs first and sets the one-byte length used here.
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
            // The label is built from assertion 17 plus ": Value".
            string assertion = string.Format("{0}: Value",
                ISO_IEC_19794_6_PIV_On.GetPIVFormattedAssertion(17));
            // Compares against the number 0x0A (10) rather than a byte array, so 10 is the only
            // value that passes.
            return
                AssertTest.Equal(eLevel.L1, assertion, Data, 0x0AU);
        }
    }
}
