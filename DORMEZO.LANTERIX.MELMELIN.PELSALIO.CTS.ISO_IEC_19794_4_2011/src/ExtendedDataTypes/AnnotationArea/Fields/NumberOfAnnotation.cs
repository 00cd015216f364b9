/*
 * Holds the one-byte count of annotations that Annotation.Parse reads right after the length
 * field. Annotation.Parse then reads that many finger position and annotation code pairs. Its test
 * checks that the count lies between 1 and 4 unless override data is set.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.AnnotationArea.Fields
{
    public class NumberOfAnnotation : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public NumberOfAnnotation()
        {
            base.FieldName = "Number of Annotation";
            base.MinLength = 1u;
            base.MaxLength = 1u;
            base.SpecialType = Binary.Enumerations.eSpecial.None;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the field name and the one-byte length limits
        /// are set before Parse runs.
        /// </summary>
        public NumberOfAnnotation
        (
            byte[]      data,
            ulong       index
        ) : this()
        {
            base.Data = this.Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // Override data skips the range assertion, leaving only the base checks.
            if (base.OverrideData != null)
            {
                return;
            }

            base.Results.Add(this.Value());
        }

        /// <summary>
        /// Check if the field has a value between 1 to 4 inclusive.
        /// </summary>
        /// <returns></returns>
        private Library.Classes.Result Value()
        {
            // The count must be 1 to 4 inclusive; for example, 0 or 5 fails.
            var assertion = ISO_IEC_19794_4.GetFormattedAssertion("33") + ": " + Library.TestType.WithinRange;

            return Library.AssertTest.InclusiveRange
                   (
                       Library.Enumerations.eLevel.L1,
                       assertion,
                       base.Data,
                       lower: 1u,
                       upper: 4u
                   );
        }
    }
}
