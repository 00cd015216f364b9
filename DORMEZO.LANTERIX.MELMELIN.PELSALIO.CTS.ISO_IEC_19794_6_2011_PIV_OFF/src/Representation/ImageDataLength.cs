/*
 * Describes and checks the four-byte length of a representation's image data. The value is shown
 * as a byte count, and Test asserts at level L1 that it lies between 1 and 4294967226 inclusive,
 * unless OverrideData is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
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

        public ImageDataLength(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data: data, index: index);
        }

        /// <summary>
        /// Example: 1 reads "1 byte." and 500 reads "500 bytes."
        /// </summary>
        public override string DataValueContext => $"{NumericValue} byte{(NumericValue == 1 ? string.Empty : "s")}.";

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(item: Value());
        }

        /// <summary>
        /// The upper bound matches ImageData.MaxLength, so a length that passes here is also within
        /// what ImageData allows; 0 fails.
        /// </summary>
        private Result Value()
        {
            return AssertTest.InclusiveRange(
                eLevel.L1,
                "Value",
                Data,
                1u,
                4294967226);
        }
    }
} // End of namespace
