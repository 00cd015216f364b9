using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>PoseAngleUncertaintyYaw</c>.
    /// </summary>
    public class PoseAngleUncertaintyYaw : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>PoseAngleUncertaintyYaw</c> to initialize CTS record.
        /// </summary>
        public PoseAngleUncertaintyYaw()
        {
            // Yaw uncertainty takes exactly one byte. Unlike the pose angles, it is tested against
            // profile assertion 16, which it shares with the other two uncertainty fields.
            FieldName = "Pose Angle Uncertainty Yaw";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>PoseAngleUncertaintyYaw</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public PoseAngleUncertaintyYaw(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void Test()
        {
            // The common base checks are recorded first, whatever happens to the value test below.
            base.Test();

            // Overridden data skips the value assertion, so a chosen non-conforming byte does not
            // add a failure.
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
            // Assertion 16 covers all three uncertainty fields, so keep them in step if it
            // changes.
            string assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(16);

            // The profile requires zero, so any nonzero uncertainty byte fails this equality test.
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
