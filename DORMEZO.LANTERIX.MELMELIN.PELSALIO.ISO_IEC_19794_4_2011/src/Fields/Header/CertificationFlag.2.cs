/*
 * Reads the one-byte certification flag of the record header. Unless an override value is set, it
 * adds a range result to the base field checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Header
{
    public class CertificationFlag : Field
    {
        public CertificationFlag()
        {
            FieldName = "Certification Flag";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.UnicodeCharacter;
        }

        /// <summary>
        /// this() sets the one-byte length before Parse reads at index.
        /// </summary>
        public CertificationFlag(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            var testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("5.1"),
                TestType.WithinRange);

            // The bounds are 0 and 1, so a flag byte of 2 lands outside the range.
            return AssertTest.InclusiveRange(Library.Enumerations.eLevel.Feature, testAssertion, Data, 0u, 1u, false);
        }
    }
}
