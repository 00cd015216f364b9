/*
 * A two-byte header field for the horizontal resolution, which the PIV check requires to equal
 * 0xC5 (197); AutoFix writes that value and GetTemplate delegates to it, so a templated field
 * passes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Header
{
    public class X_Horizontal_Resolution : Field
    {
        public X_Horizontal_Resolution()
        {
            FieldName = "X (horizontal) Resolution";
            MinLength = 2; MaxLength = 2;
            SpecialType = eSpecial.POINT;
        }

        public X_Horizontal_Resolution(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // With override data present, the resolution check is skipped and only the base checks
            // apply.
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Library.Classes.Result Value()
        {
            string assertionMsg = string.Format("{0}: Valid Value", ANSI_INCITS_378.GetPIVFormattedAssertion(22));
            return AssertTest.Equal(Library.Enumerations.eLevel.Packet, assertionMsg, Data, 0x0000c5u, true);
        }

        public override void AutoFix()
        {
            Data = new byte[] { 0x00, 0xC5 };
        }

        public override void GetTemplate()
        {
            // Templates take the same bytes as AutoFix, keeping the two in step.
            AutoFix();
        }
    }
}
