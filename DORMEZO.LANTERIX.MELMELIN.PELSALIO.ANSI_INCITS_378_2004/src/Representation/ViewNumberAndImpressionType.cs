/*
 * A one-byte representation field whose high four bits are read as the view number and whose
 * remaining bits are read as the impression type; the tests require view number 0 and an
 * impression type of 0 or 2.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Representation
{
    public class ViewNumberandImpressionType : Field
    {
        public ViewNumberandImpressionType()
        {
            FieldName = "View Number and Impression Type";
            // With a single byte, NumericValue is at most 255, so ViewNumber is at most 15.
            MinLength = 1u; MaxLength = 1u;
            SpecialType = eSpecial.POINT;
        }

        public ViewNumberandImpressionType(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        private uint ViewNumber
        {
            get
            {
                return NumericValue >> 4;
            }
        }

        private uint ImpressionType
        {
            get
            {
                return NumericValue & 0xFFFFFF0F;
            }
        }

        public override void Test()
        {
            base.Test();

            // Override data skips both value checks and leaves only the base checks.
            if (OverrideData != null) return;

            Results.Add(ViewNumberValue());
            Results.Add(ImpressionTypeValue());

        }

        private Library.Classes.Result ViewNumberValue()
        {
            string assertionMsg = string.Format("{0}: View Number Value", ANSI_INCITS_378.GetPIVFormattedAssertion(28));
            // A byte of 0x12 gives view number 1 and fails, while 0x02 gives 0 and passes.
            return AssertTest.Equal(Library.Enumerations.eLevel.Packet, assertionMsg, ViewNumber, 0u, false);
        }

        private Library.Classes.Result ImpressionTypeValue()
        {
            string assertionMsg = string.Format("{0}: Impression Type Value", ANSI_INCITS_378.GetPIVFormattedAssertion(29));
            // A byte of 0x02 gives impression type 2 and passes, while 0x01 gives 1 and fails.
            return AssertTest.MemberOf(Library.Enumerations.eLevel.Packet, assertionMsg, ImpressionType, new uint[] { 0, 2 }, false);
        }
    }
}
