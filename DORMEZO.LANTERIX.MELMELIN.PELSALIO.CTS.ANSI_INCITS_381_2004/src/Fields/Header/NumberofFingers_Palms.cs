/*
 * Defines the one-byte header count of finger or palm entries, tagged with the
 * NumberOfRepresentations special type. Test adds a check that the count is at least 1 after the
 * base checks, and GetTemplate supplies 1 so that a template passes that check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Header
{
    public class NumberofFingers_Palms : Field
    {
        public NumberofFingers_Palms()
        {
            FieldName = "Number of Fingers/Palms";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations.eSpecial.NumberOfRepresentations;
        }

        public NumberofFingers_Palms(byte[] data, ulong index) : this()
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
            // A count of zero fails; any value from 1 up passes.
            return AssertTest.GreaterThanEqual(Library.Enumerations.eLevel.L1, "Assertion 7: Value", Data, 1u);
        }

        public override void GetTemplate()
        {
            Data = new byte[1] { 0x01 };
        }
    }
}
