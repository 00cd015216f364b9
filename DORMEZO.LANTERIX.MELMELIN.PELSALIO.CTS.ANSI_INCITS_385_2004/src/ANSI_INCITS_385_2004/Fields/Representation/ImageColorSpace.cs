using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.ANSI_INCITS_385;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>ImageColorSpace</c>.
    /// </summary>
    public class ImageColorSpace : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>ImageColorSpace</c> to initialize CTS record.
        /// </summary>
        public ImageColorSpace()
        {
            // Color space takes one byte. The template value 0x01 is the only value that Value
            // accepts.
            FieldName = "Image Color Space";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }
        
        /// <summary>
        /// <c>Constructor</c> for <c>ImageColorSpace</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public ImageColorSpace(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Tests

        /// <inheritdoc/>
        public override void GetTemplate()
        {
            // This must stay equal to the value expected in Value, or generated templates fail.
            Data = [0x01];
        }

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks always run first.
            base.Test();

            // Override data skips the profile equality check.
            if (OverrideData != null) 
                return;

            // Only a color space of 0x01 passes this check.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public Result Value()
        {
            // Profile assertion 24 governs this field.
            string assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(24);

            // Any byte other than 0x01 is a Level 1 failure.
            return AssertTest.Equal(
                eLevel.L1,
                assertion,
                Data,
                0x01u,
                true);
        }
        #endregion
    }
}
