/*
 * Describes and checks a two-byte header count of representations. The count is shown as singular
 * or plural text, and Test asserts at level L1 that it lies in the inclusive range 1 to 2, under a
 * name prefixed by GetPIVFormattedAssertion(5).
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Header
{
    public class NumberOfRepresentations : Field
    {
        public NumberOfRepresentations()
        {
            FieldName = "Number of Representations";
            MinLength = 2;
            MaxLength = 2;
            // Unlike most fields here, it is tagged eSpecial.NumberOfRepresentations instead of
            // eSpecial.None.
            SpecialType = eSpecial.NumberOfRepresentations;
        }

        public NumberOfRepresentations(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data: data, index: index);
        }

        /// <summary>
        /// The suffix is dropped only for exactly 1: a count of 1 reads "1 representation." and a
        /// count of 2 reads "2 representations."
        /// </summary>
        public override string DataValueContext => $"{NumericValue} representation{(NumericValue == 1 ? string.Empty : "s")}.";

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(item: Value());
        }

        /// <summary>
        /// Bounds 1 and 2 are inclusive; 0 and 3 both lie outside.
        /// </summary>
        private Result Value()
        {
            var assertionName = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(5)}: Value";
            return AssertTest.InclusiveRange(
                eLevel.L1,
                assertionName,
                Data,
                1u,
                2u);
        }
    }
} // End of namespace
