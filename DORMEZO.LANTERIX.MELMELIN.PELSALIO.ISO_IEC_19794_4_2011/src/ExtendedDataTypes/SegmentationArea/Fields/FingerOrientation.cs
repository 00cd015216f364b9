/*
 * A one-byte field read once per segment after its coordinates; its test accepts every value and
 * records an opaque result.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields
{
    public class FingerOrientation : Field
    {
        #region Constructors

        public FingerOrientation()
        {
            FieldName = @"Finger Orientation";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Quality;
        }

        public FingerOrientation(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        #endregion

        public override void Test()
        {
            base.Test();
            // A set OverrideData skips the value result; the base checks above still run.
            if (OverrideData != null)
                return;
            Results.Add(Value());
        }

        private Result Value()
        {
            // Unlike most fields here, the result id is the plain text "Value" rather than a
            // formatted assertion number.
            return AssertTest.Opaque(eLevel.BiometricConformance, "Value", "All Values Allowed.");
        }
    }
}
