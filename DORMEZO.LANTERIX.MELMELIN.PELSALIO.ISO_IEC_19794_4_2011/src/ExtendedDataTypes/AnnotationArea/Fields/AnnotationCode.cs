/*
 * Models a one-byte annotation code field. The parsing constructor reads it from a buffer at an
 * offset, and Test adds one range check after the base field checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.AnnotationArea.Fields
{
    public class AnnotationCode : Field
    {
        public AnnotationCode()
        {
            FieldName = "Annotation Code";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.UnicodeCharacter;
        }

        /// <summary>
        /// Chains to the default constructor so that the one-byte length limits and character type
        /// are set before Parse reads at index.
        /// </summary>
        public AnnotationCode(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // When OverrideData is set, the field's own check is skipped and only the base results
            // remain.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            var testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("35"),
                TestType.WithinRange);

            // The bounds are 1 and 2, so a code byte of 0 or 3 falls outside them.
            return AssertTest.InclusiveRange(Library.Enumerations.eLevel.Feature, testAssertion, Data, 1u, 2u, false);
        }
    }
}
