/*
 * Reads the two-byte representation count of the header, typed as a binary short. After the base
 * checks it adds one range check with bounds 1 and 672.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Header
{
    // page 32, section 4.1 [3]
    public class NumberOfRepresentations : Field
    {
        public NumberOfRepresentations()
        {
            FieldName = "Number of Representations";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = Binary.Enumerations.eSpecial.BinaryShort;
        }

        public NumberOfRepresentations(byte[] data, ulong index)
            : this()
        {
            // this() sets the two-byte size and binary type before Parse reads at index.
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // With an override value set, only base results are kept.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            var testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("4.1"),
                TestType.WithinRange);
            // A count of 0 falls below the lower bound and 673 falls above the upper one. The last
            // argument is true here, whereas the one-byte character fields pass false.
            return AssertTest.InclusiveRange(Library.Enumerations.eLevel.Feature, testAssertion, Data, 1u, 672u, true);
        }
    }
}
