using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>Width</c>.
    /// </summary>
    public class Width : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>Width</c> to initialize CTS record.
        /// </summary>
        public Width()
        {
            // Width takes two bytes. Its special type marks it as the image width for the wider
            // record. Its value is never range-checked here.
            FieldName = "Width";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.ImageWidth;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>Width</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public Width(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Tests

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks, including the two-byte length, are the only real validation of the
            // width.
            base.Test();

            // With an override set, not even the opaque result below is added.
            if (OverrideData != null) 
                return;

            // An opaque result is always added, whatever the width is.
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
