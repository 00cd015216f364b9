/*
 * Describes the first one-byte minutia index of a ridge-count triple, which the ridge-count area
 * reads before the second index and the count. No range is checked; the value is stored and shown
 * as an index.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.RidgeCount.Fields
{
    public class RidgeCountData_Index_1 : Field
    {
        #region Constructors
        public RidgeCountData_Index_1()
        {
            FieldName = "Ridge Count Data - Index 1";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public RidgeCountData_Index_1(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Shows the raw byte as the index; no minutia is looked up here.
        /// </summary>
        public override string DataValueContext => $"First Minutia being considered (IDX: {NumericValue}).";
        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            // With override data set only the base checks run; otherwise an opaque L1 result is
            // added.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private static Result Value()
        {
            return AssertTest.Opaque(eLevel.L1, "Value", "");
        }
        #endregion
    }
}
