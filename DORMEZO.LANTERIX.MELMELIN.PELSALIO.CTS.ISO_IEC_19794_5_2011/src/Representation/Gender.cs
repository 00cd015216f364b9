/*
 * Checks the one-byte gender field. Test adds a single result, which is a warning for 255 and
 * otherwise a check that the value lies in the range 0 to 2. OverrideData skips the check.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

    public class Gender : Field
    {
        public Gender()
        {
            FieldName = "Gender";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public Gender(byte[] data, ulong index)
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

        private Result Value()
        {
            string testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(34), TestType.WithinRange);

            // The 255 case comes first because it lies outside 0 to 2 and would otherwise be
            // reported as a range error instead of a warning.
            if (NumericValue == 255)
            {
                return new Result(eLevel.L1, testAssertion, eResult.Warning, "Value is unknown.");
            }

            // For example, 0, 1 and 2 pass, while 3 to 254 fail the range check.
            return AssertTest.InclusiveRange(eLevel.L1, testAssertion, Data, 0, 2);
        }
    }
}
