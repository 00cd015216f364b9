using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.ANSI_INCITS_385;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>ImageDataType</c>.
    /// </summary>
    public class ImageDataType : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>ImageDataType</c> to initialize CTS record.
        /// </summary>
        public ImageDataType()
        {
            // Image data type takes one byte. No template or AutoFix is defined here, so its value
            // comes only from parsing or from the base class.
            FieldName = "Image Data Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>ImageDataType</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public ImageDataType(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks run before the override test.
            base.Test();

            // An override skips the allowed-set check.
            if (OverrideData != null) 
                return;

            // The result passes only when the byte is in the allowed set of zero and one.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public Result Value()
        {
            // This cites base clause 5.7.2 and Table 11, not the profile.
            string assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.7.2 and Table 11");

            // as per clause 5.7.2 and Table 11, the only allowed values are zero (0x00) and one (0x01)...
            var allowable = new uint[] { 0x0000, 0x0001 };
            
            // A byte of 2 or higher is not in the set and fails.
            return AssertTest.MemberOf(
                eLevel.L1, 
                assertion, 
                Data, 
                allowable, 
                true);
        }
        #endregion
    }
}
