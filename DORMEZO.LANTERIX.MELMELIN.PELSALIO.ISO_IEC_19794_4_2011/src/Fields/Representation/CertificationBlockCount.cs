/*
 * A one-byte certification block count whose test accepts every value, recording an opaque result
 * under assertion 11.2 once the base checks have run.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class CertificationBlockCount : Field
    {
        #region Constructors

        public CertificationBlockCount()
        {
            FieldName = @"Certification Block Count";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Quality;
        }

        public CertificationBlockCount(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        #endregion

        public override void Test()
        {
            base.Test();
            // When OverrideData is set, no value result is added after the base checks.
            if (OverrideData != null)
                return;
            Results.Add(Value());
        }

        /// <summary>
        /// Public here, so other code can build the same opaque result outside Test.
        /// </summary>
        public Result Value()
        {
            string id = $"{ISO_IEC_19794_4.GetFormattedAssertion("11.2")}: {TestType.AllValuesValid}";

            return AssertTest.Opaque(eLevel.BiometricConformance, id);
        }
    }
}
