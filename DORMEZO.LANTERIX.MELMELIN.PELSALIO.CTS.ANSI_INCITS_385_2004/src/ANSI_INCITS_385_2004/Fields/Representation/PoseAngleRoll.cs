using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>PoseAngleRoll</c>.
    /// </summary>
    public class PoseAngleRoll : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>PoseAngleRoll</c> to initialize CTS record.
        /// </summary>
        public PoseAngleRoll()
        {
            // Roll takes exactly one byte. Its value must be zero, checked in Value against the
            // same profile assertion as pitch.
            FieldName = "Pose Angle Roll";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>PoseAngleRoll</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public PoseAngleRoll(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks always run before the early return below, so the common results are
            // never lost.
            base.Test();

            // An override value is deliberate, so comparing it against the profile value would
            // only produce a failure nobody expects.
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
            // Assertion 15 is shared with pitch, so changing its text or number affects both
            // fields.
            string assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(15);

            // Only a zero byte passes. Any other roll value is reported as a Level 1 failure.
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
