/*
 * Holds the four-byte image data length and checks that it lies between 1 and 0xFFFFFFFA
 * inclusive. The result uses the plain label "Value" with no PIV assertion.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    public class ImageDataLength : Field
    {
        public ImageDataLength()
        {
            FieldName = "Image Data Length";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.None;
        }

        public ImageDataLength(byte[] data, UInt64 index)
            : this()
        {
            // The constructor chain sets the four-byte width before the bytes are parsed.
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
            // Zero fails, and so do the five values above 0xFFFFFFFA, from 0xFFFFFFFB to
            // 0xFFFFFFFF.
            return
                AssertTest.InclusiveRange(eLevel.L1, "Value", Data, 0x00000001U,
                    0xFFFFFFFA);
        }
    }
}
