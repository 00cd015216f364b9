/*
 * Defines a two-byte header field that must hold the value 31. The parsing constructor runs the
 * default one first, so the name and length bounds are set before Parse reads from the index. Test
 * adds the value check after the base checks, and GetTemplate builds a value that passes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Header
{
    public class ImageAcquisitionLevel : Field
    {
        public ImageAcquisitionLevel()
        {
            FieldName = "Image Acquisition Level";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations.eSpecial.None;
        }

        public ImageAcquisitionLevel(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            string prefix = string.Format("{0}: Value", ANSI_INCITS_381.GetPIVFormattedAssertion(19));
            return AssertTest.Equal(Library.Enumerations.eLevel.L1, prefix, Data, 31u);
        }

        public override void GetTemplate()
        {
            Data = new byte[2];
            // The first byte stays zero, so the pair read high byte first gives 31, the value
            // Value expects.
            Data[1] = 31;
        }
    }
}
