/*
 * Holds the one-byte identifier of the capture device technology and checks it. Test adds two
 * results: a maximum check and a value check. The value check sorts values into unknown, reserved
 * or accepted. OverrideData skips both checks.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

    /*
       Capture_Device _Technology_
       Identifier
             6.3.1.3
             OpenType=Fixed-Length
    */
    public class CaptureDeviceTechnologyIdentifier : Field
    {
        public CaptureDeviceTechnologyIdentifier()
        {
            FieldName = "Capture Device Technology Identifier";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public CaptureDeviceTechnologyIdentifier(byte[] data, ulong index)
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

            Results.Add(LteMax());
            Results.Add(Value());
        }

        /*
           The Capture Device Technology Identifier shall 
           have a value less than or equal to its maximum.
        */
        private Result LteMax()
        {
            string testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(21), TestType.LessThanEqualToMax);

            // Check the value
            return AssertTest.LessThanEqual(eLevel.L1, testAssertion, Data, 255);
        }

        /*
           The Capture Device Technology Identifier shall 
           have a value as specified in Annex C, Table C.3. 
           Values 7 through 127 are reserved.
        */
        private Result Value()
        {
            string testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(22), TestType.WithinRange);

            // Zero gives a warning, 7 to 127 give an error, and every other value, 1 to 6 and 128
            // to 255, is accepted. For example, 5 and 200 give Ok, while 50 gives Reserved.
            if (NumericValue == 0)
            {
                return new Result(eLevel.L1, testAssertion, eResult.Warning, "Unknown or unspecified value.");
            }
            else if ((NumericValue >= 7) && (NumericValue <= 127))
            {
                return new Result(eLevel.L1, testAssertion, eResult.Error, "Reserved");
            }

            return new Result(eLevel.L1, testAssertion, eResult.Ok, "");
        }
    }
}
