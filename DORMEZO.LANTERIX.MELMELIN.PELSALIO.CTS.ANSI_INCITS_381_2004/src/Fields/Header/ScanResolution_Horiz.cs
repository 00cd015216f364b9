/*
 * Defines the two-byte horizontal scan resolution in the header, which must equal 197. Test runs
 * the base checks and then, unless an override is set, adds the equality result. GetTemplate and
 * AutoFix write the same passing value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Header
{
    public class ScanResolution_Horiz : Field
    {
        public ScanResolution_Horiz()
        {
            FieldName = "Scan Resolution (Horiz)";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations.eSpecial.None;
        }

        public ScanResolution_Horiz(byte[] data, ulong index) : this()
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
            string prefix = string.Format("{0}: Value", ANSI_INCITS_381.GetPIVFormattedAssertion(22));
            return AssertTest.Equal(Library.Enumerations.eLevel.L1, prefix, Data, 197u);
        }

        public override void GetTemplate()
        {
            AutoFix();
        }

        /// <summary>
        /// Replaces Data with a fresh two-byte array, so a field of the wrong length is reset as
        /// well; zero followed by 197 gives 197 when read high byte first.
        /// </summary>
        public override void AutoFix()
        {
            Data = new byte[2];
            Data[1] = 197;
        }
    }
}
