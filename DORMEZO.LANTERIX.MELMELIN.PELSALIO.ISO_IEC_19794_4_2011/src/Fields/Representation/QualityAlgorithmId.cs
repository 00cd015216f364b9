/*
 * Reads a two-byte quality algorithm identifier under assertion 10.5. Value is public, unlike in
 * most fields here. It calls AssertTest.Unspecified with 0 instead of InclusiveRange, so no bounds
 * are given.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class QualityAlgorithmId : Binary.Classes.Field
    {
        public QualityAlgorithmId()
        {
            FieldName = "Quality Algorithm ID";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.ConditionalOk;
        }

        public QualityAlgorithmId(byte[] data, ulong index) : this()
        {
            // Chaining to this() sets the two-byte size before Parse reads.
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;

            Results.Add(Value());
        }

        public Result Value()
        {
            string assertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("10.5"),
                TestType.WithinRange);
            return AssertTest.Unspecified(eLevel.Shall, assertion, Data, 0u, true);
        }
    }
}
