/*
 * Defines the one-byte quality score of a finger or palm representation, accepted only from a
 * fixed set. Test adds the membership result after the base checks unless an override is set, and
 * GetTemplate supplies the smallest listed score.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Representation
{
    public class Finger_PalmImageQuality : Field
    {
        public Finger_PalmImageQuality()
        {
            FieldName = "Finger/Palm Image Quality";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations.eSpecial.None;
        }

        public Finger_PalmImageQuality(byte[] data, ulong index) : this()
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
            string prefix = string.Format("{0}: Value", ANSI_INCITS_381.GetPIVFormattedAssertion(33));
            // Only these six values pass; a score between the steps, such as 50, fails, and so
            // does 255.
            uint[] oarrValue = new uint[] { 20, 40, 60, 80, 100, 254 };

            return AssertTest.MemberOf(Library.Enumerations.eLevel.L1, prefix, Data, oarrValue);
        }

        public override void GetTemplate()
        {
            Data = new byte[] { 20 };
        }
    }
}
