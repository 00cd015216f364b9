/*
 * Describes the one-byte delta count of the core and delta extended data area. The data
 * constructor chains to the default one and then reads the byte at the given index through Parse.
 * Test adds the inherited results first and, unless OverrideData is set, appends a level 1 range
 * check on the value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields
{
    public class NumberOfDeltas : Field
    {
        #region Constructors
        public NumberOfDeltas()
        {
            FieldName = "Delta - Number of Deltas";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Chaining to this() sets the name and the one-byte length limits before Parse runs.
        /// </summary>
        public NumberOfDeltas(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        #region Accessors
        /// <summary>
        /// One byte holding the number of delta entries; Parse uses it as the loop bound.
        /// </summary>
        public override string DataValueContext => $"There are {NumericValue} delta points present.";
        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            // With OverrideData present, only the inherited checks are kept and the range check is
            // skipped.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion;
            assertion = ISO_IEC_19794_2.GetFormattedAssertion("36") + " - Value Within Range";

            // Assertion 36 allows 0 to 15 deltas.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0U, 15U);
        }
        #endregion
    }
}
