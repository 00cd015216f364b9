/*
 * A two-byte field of the segmentation block whose test accepts every value, recording an opaque
 * result under assertion 28.1 once the base checks have run.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields
{
    public class FingerImageQualityOwnerID : Field
    {
        #region Constructors

        public FingerImageQualityOwnerID()
        {
            FieldName = @"Finger Image Quality Owner ID";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Quality;
        }

        public FingerImageQualityOwnerID(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        #endregion

        public override void Test()
        {
            base.Test();
            // When OverrideData is set, the base checks still run but no value result is added.
            if (OverrideData != null)
                return;
            Results.Add(Value());
        }

        private Result Value()
        {
            // The id joins the formatted assertion number with the test type, so results from this
            // field can be traced to clause 28.1.
            string id = $"{ISO_IEC_19794_4.GetFormattedAssertion("28.1")}: {TestType.AllValuesValid}";

            return AssertTest.Opaque(eLevel.BiometricConformance, id, "All Values Allowed.");
        }
    }
}
