/*
 * Describes the one-byte core count that opens the core list in the core-and-delta area. The area
 * reads that many core records after this field and attaches its own length comparison to it,
 * while this field's test bounds the count.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.RidgeCount.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields
{
    public class NumberOfCores : Field
    {
        #region Constructors
        public NumberOfCores()
        {
            FieldName = "Core - Number of Cores";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public NumberOfCores(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        #region Accessors
        public override string DataValueContext
        {
            get
            {
                // Uses the plural ending for every count except 1, so 0 is shown as "0 bytes."
                string plural = NumericValue == 1 ? string.Empty : "s";
                return $"{NumericValue} byte{plural}.";
            }
        }
        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            // Override data skips the range check.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// Counts from 0 to 15 pass; 16 or higher fails at L1.
        /// </summary>
        private Result Value()
        {
            string assertion;
            assertion = ISO_IEC_19794_2.GetFormattedAssertion("31") + " - Value Within Range";

            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0U, 15U);
        }
        #endregion
    }
}
