using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>FeatureType</c>.
    /// </summary>
    public class FeatureType : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>FeatureType</c> to initialize CTS record.
        /// </summary>
        public FeatureType()
        {
            // Feature type takes one byte. AutoFix and the template both write the same value that
            // Value requires, so a fixed field always passes.
            FieldName = "Feature Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>FeatureType</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public FeatureType(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void AutoFix()
        {
            // default feature type to Facial Feature Points (1)...
            Data = [(byte)1];
        }

        /// <inheritdoc/>
        public override void GetTemplate()
        {
            // The template reuses AutoFix, so a generated record and a corrected record carry the
            // same feature type.
            AutoFix();
        }

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks run before the override return, so the common results are always
            // kept.
            base.Test();

            // Overridden data skips the equality check, which lets a test feed a deliberate
            // non-conforming type.
            if (OverrideData != null) 
                return;

            // This result can only pass when the byte equals the value that AutoFix writes.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public Result Value()
        {
            // This cites base-format clause 5.6.3, Table 9 row 1, not a profile assertion number.
            string assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.6.3 and Table 9, Row 1");
            
            // The expected value 0x01 matches the byte that AutoFix writes. If one of them
            // changes, the other must change too.
            return AssertTest.Equal(
                eLevel.L1,
                assertion,
                Data,
                0x01u,
                true
            );
        }
        #endregion
    }
}
