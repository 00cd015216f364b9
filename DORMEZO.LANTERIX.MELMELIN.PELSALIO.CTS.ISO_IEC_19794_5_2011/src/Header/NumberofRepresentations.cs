/*
 * Holds the two-byte count field of a face record header and checks the rule that it shall not be
 * zero. The buffer constructor fills Data through the base Parse. Test adds one range result
 * unless OverrideData is set. GetTemplate supplies a default count of one.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Header
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

    /*
        The value of this field shall not be zero.
    */
    public class NumberofRepresentations : Field
    {
        public NumberofRepresentations()
        {
            FieldName = "Number of Representations";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.NumberOfRepresentations;
        }

        public NumberofRepresentations(byte[] data, ulong index)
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
            string Assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(7), TestType.WithinRange);

            // A range of 1 to 65535 admits every non-zero two-byte unsigned value, so a zero count
            // is the only value this check rejects.
            return AssertTest.InclusiveRange(eLevel.L1, Assertion, Data, 1, 65535);
        }

        #region Template
        public override void GetTemplate()
        {
            byte[] data = new byte[2];
            // Only the second byte is set, giving 00 01, which reads as one when the most
            // significant byte comes first and so passes the non-zero check.
            data[1] = 1;
            Data = data;
        }
        #endregion
    }
}
