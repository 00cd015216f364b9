/*
 * A one-byte quality block count whose test accepts every value, recording an opaque result under
 * assertion 10.1 after the base checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class QualityBlockCount : Field
    {
        #region Constructors

        public QualityBlockCount()
        {
            FieldName = @"Quality Block Count";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Quality;
        }

        public QualityBlockCount(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        #endregion

        public override void Test()
        {
            base.Test();
            // A set OverrideData skips the value result.
            if (OverrideData != null)
                return;
            Results.Add(Value());
        }

        /// <summary>
        /// Public, so the result can be built outside Test as well.
        /// </summary>
        public Result Value()
        {
            string id = $"{ISO_IEC_19794_4.GetFormattedAssertion("10.1")}: {TestType.AllValuesValid}";

            return AssertTest.Opaque(eLevel.BiometricConformance, id);
        }
    }
}
