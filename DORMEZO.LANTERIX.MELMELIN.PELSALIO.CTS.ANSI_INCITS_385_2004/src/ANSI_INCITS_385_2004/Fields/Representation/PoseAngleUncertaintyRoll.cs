using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>PoseAngleUncertaintyRoll</c>.
    /// </summary>
    public class PoseAngleUncertaintyRoll : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>PoseAngleUncertaintyRoll</c> to initialize CTS record.
        /// </summary>
        public PoseAngleUncertaintyRoll()
        {
            // Roll uncertainty takes exactly one byte. It is the third field checked against
            // assertion 16 with a required value of zero.
            FieldName = "Pose Angle Uncertainty Roll";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>PoseAngleUncertaintyRoll</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public PoseAngleUncertaintyRoll(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void Test()
        {
            // The common checks are recorded before the override test, so they are never skipped.
            base.Test();

            // A set override means the value was chosen on purpose, so no profile value result is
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
            // Assertion 16 is shared by all three uncertainty fields.
            string assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(16);

            // Any nonzero byte fails. Zero is the only accepted value.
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
