/*
 * Reads the one-byte certification scheme ID and adds a range check with bounds 1 and 3 after the
 * base field checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class CertificationSchemeId : Field
    {
        public CertificationSchemeId()
        {
            FieldName = "Certification Scheme ID";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.UnicodeCharacter;
        }

        /// <summary>
        /// this() sets the one-byte size before Parse reads at index.
        /// </summary>
        public CertificationSchemeId(byte[] data, ulong index)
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

        /// <summary>
        /// Public, so it can be called outside Test. Called that way, it runs even when
        /// OverrideData is set.
        /// </summary>
        public Result Value()
        {
            var testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("11.4"),
                TestType.WithinRange);

            // 0 and 4 fall outside the bounds, while 1, 2 and 3 lie inside.
            return AssertTest.InclusiveRange(Library.Enumerations.eLevel.Feature, testAssertion, Data, 1u, 3u, false);
        }
    }
}
