/*
 * Describes the one-byte ridge count of a ridge-count triple, the number of ridges crossed by the
 * line between the two minutiae named by the index fields read just before it. Every value is
 * accepted.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.RidgeCount.Fields
{
    public class RidgeCountData_Count : Field
    {
        #region Constructors
        public RidgeCountData_Count()
        {
            FieldName = "Ridge Count Data - Count";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public RidgeCountData_Count(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        #region Accessors
        /// <summary>
        /// The text refers to the two index fields of the same triple.
        /// </summary>
        public override string DataValueContext => $"{NumericValue} ridges are intersected by a direct line between Minutia Index 1 and 2.";
        #endregion

        #region Methods
        public override void Test()
        {
            base.Test();

            // Override data leaves only the base checks; otherwise an opaque L1 result is added.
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
