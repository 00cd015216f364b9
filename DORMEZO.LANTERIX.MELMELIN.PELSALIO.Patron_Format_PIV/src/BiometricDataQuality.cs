/*
 * Holds the one-byte biometric data quality field. After the base checks, and unless OverrideData
 * is set, Test adds one result from AssertTest.InclusiveRange with bounds 0 and 100. GetTemplate
 * supplies the value 50.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Patron_Format_PIV.Fields
{
    public class BiometricDataQuality : Field
    {
        #region Constructors and Finalizers
        public BiometricDataQuality()
        {
            FieldName = "Biometric Data Quality";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Length;
        }

        public BiometricDataQuality(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        #region Public Methods
        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }
        #endregion

        #region Private Methods
        private Result Value()
        {
            // Data goes in as the raw one-byte array with unsigned bounds 0 and 100; a byte can
            // hold up to 255, so 101 to 255 are the values outside these bounds.
            return AssertTest.InclusiveRange(eLevel.Assertion,
                                             "Value",
                                             Data,
                                             0u,
                                             100u);
        }
        #endregion

        #region Overrides of Field

        public override void GetTemplate()
        {
            // 50 lies between the bounds used in Value, so a template-built field is meant to pass
            // its own range check.
            Data = new byte[] { 50 };
        }
        #endregion
    }
}
