using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>PoseAngleUncertaintyPitch</c>.
    /// </summary>
    public class PoseAngleUncertaintyPitch : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>PoseAngleUncertaintyPitch</c> to initialize CTS record.
        /// </summary>
        public PoseAngleUncertaintyPitch()
        {
            // Pitch uncertainty takes exactly one byte. It follows the same zero-value rule and
            // assertion 16 as the yaw and roll uncertainty fields.
            FieldName = "Pose Angle Uncertainty Pitch";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>PoseAngleUncertaintyPitch</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public PoseAngleUncertaintyPitch(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void Test()
        {
            // The base test runs unconditionally, so size and common results are present even when
            // data is overridden.
            base.Test();

            // With override data present, only the base results are kept and no value result is
            // added.
            if (OverrideData != null) 
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public Result Value()
        {
            // This is profile assertion 16, shared with the yaw and roll uncertainty fields.
            string assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(16);

            // Only zero conforms. For example, a stored byte of 5 produces a Level 1 failure.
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
