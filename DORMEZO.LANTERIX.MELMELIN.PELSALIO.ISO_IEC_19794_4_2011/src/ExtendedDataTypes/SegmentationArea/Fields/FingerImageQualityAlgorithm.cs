/*
 * Models the two-byte quality algorithm field of a segmentation area. Parsing fills Data from the
 * buffer. Test adds a single opaque result after the base checks instead of examining the bytes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields
{
    public class FingerImageQualityAlgorithm : Field
    {
        public FingerImageQualityAlgorithm()
        {
            FieldName = "Finger Image Quality Algorithm";
            MaxLength = 2;
            MinLength = 2;
            SpecialType = Binary.Enumerations.eSpecial.UnicodeCharacter;
        }

        /// <summary>
        /// Chains to the default constructor so that the two-byte length limits are in place before
        /// Parse runs.
        /// </summary>
        public FingerImageQualityAlgorithm(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // If an override value is present, the field's own result is not added.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            var testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("28.1"),
                TestType.AllValuesValid);

            // Does not read Data at all, so every two-byte value is reported with the message that
            // all values are allowed.
            return AssertTest.Opaque(Library.Enumerations.eLevel.Feature, testAssertion, "All Values Allowed.");
        }
    }
}
