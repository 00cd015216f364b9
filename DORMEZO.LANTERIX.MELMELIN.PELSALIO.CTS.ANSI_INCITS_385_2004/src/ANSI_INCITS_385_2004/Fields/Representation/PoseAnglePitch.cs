using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>PoseAnglePitch</c>.
    /// </summary>
    public class PoseAnglePitch : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>PoseAnglePitch</c> to initialize CTS record.
        /// </summary>
        public PoseAnglePitch()
        {
            // Pitch takes exactly one byte, and the fixed length bounds are the only size rule
            // applied to it. The value itself must be zero, which Value checks against the
            // identity-card profile.
            FieldName = "Pose Angle Pitch";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>PoseAnglePitch</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public PoseAnglePitch(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void Test()
        {
            // The shared base checks run first, so length and other common results are always
            // recorded, even when the value check below is skipped.
            base.Test();

            // When override data is set, the field is being given a chosen value on purpose, so
            // the profile value assertion is left out.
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
            // This uses profile assertion 15, the same one the roll field uses.
            string assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(15);

            // Any nonzero pitch fails, because the profile requires the unspecified value zero
            // here.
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
