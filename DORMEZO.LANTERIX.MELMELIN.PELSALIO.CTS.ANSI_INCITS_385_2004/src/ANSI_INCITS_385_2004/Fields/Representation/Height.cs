using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>Height</c>.
    /// </summary>
    public class Height : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>Height</c> to initialize CTS record.
        /// </summary>
        public Height()
        {
            // Height takes two bytes and is marked as the image height. Like width, its value gets
            // only an opaque result.
            FieldName = "Height";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.ImageHeight;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>Height</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public Height(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Tests

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks, including the two-byte length, are the only real validation of the
            // height.
            base.Test();

            // With an override set, no result beyond the base results is recorded.
            if (OverrideData != null) 
                return;

            // An opaque result is always added, whatever the height is.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public static Result Value()
        {
            // This carries the literal assertion "Value" instead of a cited clause.
            return AssertTest.Opaque(
                eLevel.L1, 
                "Value",
                "");
        }
        #endregion
    }
}
