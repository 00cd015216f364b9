/*
 * Checks the one-byte image colour space field. The only rule applied is that values 7 through 127
 * are reserved. Test adds one result unless OverrideData is set.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

    /*
       Image_Colour_Space
          6.2.2.12
               OpenType=Fixed-Length
               FieldLength=1
    */
    public class ImageColourSpace : Field
    {
        public ImageColourSpace()
        {
            FieldName = "Image Colour Space";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public ImageColourSpace(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
            {
                return;
            }
            Results.Add(Value());
        }

        /*
           The Image Colour Space shall have a value as specified in Annex C, Image Colour Spaces.
        */
        private Result Value()
        {
            string testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(62), TestType.WithinRange);

            // Only 7 to 127 give an error. Values 0 to 6 and 128 to 255 are all reported as Ok,
            // for example 3 and 200.
            if ((NumericValue >= 7) && (NumericValue <= 127))
            {
                return new Result(eLevel.L1, testAssertion, eResult.Error, "Value is Reserved.");
            }

            return new Result(eLevel.L1, testAssertion, eResult.Ok, "");
        }
    }
}
