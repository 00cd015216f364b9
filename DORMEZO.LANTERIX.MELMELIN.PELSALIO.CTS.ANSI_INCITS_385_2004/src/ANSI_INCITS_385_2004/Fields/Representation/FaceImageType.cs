using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.ANSI_INCITS_385;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>FaceImageType</c>.
    /// </summary>
    public class FaceImageType : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>FaceImageType</c> to initialize CTS record.
        /// </summary>
        public FaceImageType()
        {
            // Face image type takes one byte. The template value 0x01 equals the only value that
            // Value accepts.
            FieldName = "Face Image Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>FaceImageType</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public FaceImageType(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void GetTemplate()
        {
            // This must stay equal to the value expected in Value, or generated templates will
            // fail their own test.
            Data = [0x01];
        }

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks always run, even when an override is set.
            base.Test();

            // Override data skips the profile equality check.
            if (OverrideData != null) 
                return;

            // Only a type of 1 passes this profile check.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public Result Value()
        {
            // Profile assertion 20 governs this field.
            string assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(20);

            // The profile fixes the type at 1. Any other byte fails, even if the base standard
            // would allow it.
            return AssertTest.Equal(
                eLevel.L1,
                assertion,
                Data,
                1u,
                true);
        }
        #endregion
    }
}
