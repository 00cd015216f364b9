/*
 * Describes a fixed two-byte field: the constructors set its name and length limits and can parse
 * bytes at an index, and Test runs the base checks and then, unless override data is set, appends
 * one L1 result tied to assertion 10.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Header
{
    /// <summary>
    /// Two-byte temporal semantics header field, listed under assertion T-10 but never value
    /// checked.
    /// </summary>
    public class TemporalSemantics : Field
    {
        public TemporalSemantics()
        {
            FieldName = "Temporal Semantics";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the name and length limits are already
        /// set when Parse runs.
        /// </summary>
        public TemporalSemantics(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // With override data present, only the base results are kept.
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(10),
                TestType.AllValuesValid);

            // This is not used, just for display...
            return AssertTest.Opaque(eLevel.L1, assertion, "");
        }
    }
}
