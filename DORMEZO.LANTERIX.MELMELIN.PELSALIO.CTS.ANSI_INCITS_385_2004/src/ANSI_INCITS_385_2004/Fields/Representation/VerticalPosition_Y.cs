using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>VerticalPosition_Y</c>.
    /// </summary>
    public class VerticalPosition_Y : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>VerticalPosition_Y</c> to initialize CTS record.
        /// </summary>
        public VerticalPosition_Y()
        {
            // The Y position is two bytes and follows the same minimum-of-one rule as X.
            FieldName = "Vertical Position (Y)";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>VerticalPosition_Y</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public VerticalPosition_Y(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void GetTemplate()
        {
            // required minimum value per SDK...
            Data = [0x00, 0x01];
        }

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks always run before the override return.
            base.Test();

            // Overridden data skips the minimum check, so a zero coordinate can be injected on
            // purpose.
            if (OverrideData != null) 
                return;

            // A zero coordinate is reported as a Level 1 failure here.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public Result Value()
        {
            // This cites Table 9 row 4, the vertical coordinate.
            string assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.6.3 and Table 9, Row 4");

            // The minimum is 1, so the template bytes [0x00, 0x01] are the smallest passing value.
            return AssertTest.GreaterThanEqual(
                eLevel.L1, 
                assertion,
                Data,
                0x0001u,
                true);
        }
        #endregion
    }
}
