using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Xml.Linq;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.ANSI_INCITS_385;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>HorizontalPosition_X</c>.
    /// </summary>
    public class HorizontalPosition_X : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>HorizontalPosition_X</c> to initialize CTS record.
        /// </summary>
        public HorizontalPosition_X()
        {
            // The X position is two bytes. The template writes the smallest value that Value
            // accepts.
            FieldName = "Horizontal Position (X)";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>HorizontalPosition_X</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public HorizontalPosition_X(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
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
            // The base checks run first, so the two-byte length rule is reported even when data is
            // overridden.
            base.Test();

            // Override data bypasses the minimum-value check, so zero can be tested on purpose.
            if (OverrideData != null) 
                return;

            // A position of zero fails, because Value requires at least one.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public Result Value()
        {
            // This cites Table 9 row 3, the horizontal coordinate.
            string assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.6.3 and Table 9, Row 3");
            
            // The two bytes are compared against a minimum of 1. The template value [0x00, 0x01]
            // is exactly that minimum, so it passes, while [0x00, 0x00] fails.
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
