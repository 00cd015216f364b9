using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>FeaturePointReserved</c>.
    /// </summary>
    public class FeaturePointReserved : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>FeaturePointReserved</c> to initialize CTS record.
        /// </summary>
        public FeaturePointReserved()
        {
            // This reserved field is two bytes. AutoFix, the template and Value all agree that
            // both bytes are zero.
            FieldName = "Feature Point Reserved";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>FeaturePointReserved</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public FeaturePointReserved(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void AutoFix()
        {
            // required value per SDK...
            Data = [0x00, 0x00];
        }

        /// <inheritdoc/>
        public override void GetTemplate()
        {
            // The template reuses AutoFix, so new records start with the only accepted reserved
            // value.
            AutoFix();
        }

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks are recorded before the override return.
            base.Test();

            // An override lets a nonzero reserved value be fed in without adding a value failure.
            if (OverrideData != null) 
                return;

            // The result passes only when both reserved bytes are zero.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public Result Value()
        {
            // This cites Table 9 row 5, the reserved entry.
            string assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.6.3 and Table 9, Row 5");
            
            // Any nonzero bit in either byte fails. This matches the zeros that AutoFix writes.
            return AssertTest.Equal(
                eLevel.L1,
                assertion,
                Data,
                0u,
                true
            );
        }
        #endregion
    }
}
