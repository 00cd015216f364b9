/*
 * Defines a one-byte header field whose value must be one of a short list. Test runs the base
 * checks and then, unless an override is set, adds one membership result. This class overrides
 * neither GetTemplate nor AutoFix.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Header
{
    public class ImageCompressionAlgorithm : Field
    {
        public ImageCompressionAlgorithm()
        {
            FieldName = "Image Compression Algorithm";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations.eSpecial.None;
        }

        public ImageCompressionAlgorithm(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // When an override is set, only the base checks' results are kept and the value itself
            // is not checked.
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            string prefix = string.Format("{0}: Value", ANSI_INCITS_381.GetPIVFormattedAssertion(27));
            uint[] oarrValue = new uint[] { 0, 2 };

            return AssertTest.MemberOf(Library.Enumerations.eLevel.L1, prefix, Data, oarrValue);
        }
    }
}
