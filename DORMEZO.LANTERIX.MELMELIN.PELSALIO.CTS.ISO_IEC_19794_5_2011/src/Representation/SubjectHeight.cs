/*
 * Declares a one-byte subject height field; Test runs the base checks and, unless override data is
 * set, adds one L1 result for assertion 37 that warns when the byte is zero and otherwise applies
 * an inclusive range check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    /// <summary>
    /// Single-byte subject height field of a representation, checked against assertion T-37.
    /// </summary>
    public class SubjectHeight : Field
    {
        public SubjectHeight()
        {
            FieldName = "Subject Height";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public SubjectHeight(byte[] data, ulong index) : this()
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
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(37),
                TestType.WithinRange);

            // Zero means unspecified; every non-zero byte then falls inside 1 to 255.
            if (NumericValue == 0)
            {
                // A zero height returns a Warning rather than a pass or a failure, and the range
                // check below is never reached.
                return new Result(eLevel.L1, assertion, eResult.Warning, "Value is Unspecified.");
            }

            // Data, not NumericValue, is handed to the range check, with the bounds given as
            // unsigned ints.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 1u, 255u);
        }
    }
}
