/*
 * Declares a fixed two-byte count field whose Test adds one L1 result after the base checks, but
 * only when no override data is set. That result is labelled with assertion 32 and the
 * all-values-valid test type.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    /// <summary>
    /// Two-byte landmark point count, listed under assertion T-32 but never value checked.
    /// </summary>
    public class NumberOfLandmarkPoints : Field
    {
        public NumberOfLandmarkPoints()
        {
            FieldName = "Number of Landmark Points";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so Parse sees the field's name and two-byte
        /// limits already in place.
        /// </summary>
        public NumberOfLandmarkPoints(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            // The label joins the formatted assertion 32 text and the test type with a colon and a
            // space.
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(32),
                TestType.AllValuesValid);

            // Not used, just for display
            return AssertTest.Opaque(eLevel.L1, assertion, "");
        }
    }
}
