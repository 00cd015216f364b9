using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>FeaturePoint</c>.
    /// </summary>
    public class FeaturePoint : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>FeaturePoint</c> to initialize CTS record.
        /// </summary>
        public FeaturePoint()
        {
            // Feature point takes one byte. Its value is never compared: Value always reports an
            // opaque result.
            FieldName = "Feature Point";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>FeaturePoint</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public FeaturePoint(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks are the only real validation of this field's content, beyond its
            // one-byte length.
            base.Test();

            // Even when no override is set, the value result added below is opaque and never a
            // pass or fail on the byte.
            if (OverrideData != null) 
                return;

            // An opaque result is always added here, whatever the byte holds.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public static Result Value()
        {
            // This cites Table 9 row 2. The ordering rule below depends on other feature points,
            // so a single field cannot check it.
            string assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.6.3 and Table 9, Row 2");
            
            // when record is captured under specific conditions described in this Standard, then this order is
            // to be ascending horizontal position and then ascending vertical position of all feature points. 
            
            return AssertTest.Opaque(
                eLevel.L1, 
                assertion,
                "");
        }
        #endregion
    }
}
