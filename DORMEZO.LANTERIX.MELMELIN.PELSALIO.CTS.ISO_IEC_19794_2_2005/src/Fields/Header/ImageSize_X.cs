/*
 * Describes the two-byte image width of the record header, tagged with the ImageWidth special
 * type. It renders the value as a pixel count in the X direction and has no range check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Header
{
    public class ImageSize_X : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public ImageSize_X()
        {
            FieldName = "Image Size in X";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.ImageWidth;
        }

        public ImageSize_X(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // Every value other than 1, including 0, takes the plural.
                string s = NumericValue == 1 ? string.Empty : "s";
                return ($"Original Image is {NumericValue} pixel{s} in the X direction");
            }
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        /// <summary>
        /// Static because it reads no data. The Opaque result only records that there is no value
        /// to test.
        /// </summary>
        private static Result Value()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("6") + " - No Value To Test";
            return (AssertTest.Opaque(eLevel.L1, assert));
        }
    }
}
