/*
 * Holds the two-byte certification authority ID. Its test adds one opaque result and never
 * examines the value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class CertificationAuthorityId : Field
    {
        public CertificationAuthorityId()
        {
            FieldName = "Certification Authority ID";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = Binary.Enumerations.eSpecial.UnicodeCharacter;
        }

        /// <summary>
        /// this() sets the two-byte size before Parse reads at index.
        /// </summary>
        public CertificationAuthorityId(byte[] data, ulong index)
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
        /// Public, unlike most field checks, so callers can get the result directly. Called that
        /// way, it runs even when OverrideData is set, because the guard lives only in Test.
        /// </summary>
        public Result Value()
        {
            var testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("11.3"), TestType.AllValuesValid);

            // The message passed is empty.
            return AssertTest.Opaque(Library.Enumerations.eLevel.Feature, testAssertion, "");
        }
    }
}
