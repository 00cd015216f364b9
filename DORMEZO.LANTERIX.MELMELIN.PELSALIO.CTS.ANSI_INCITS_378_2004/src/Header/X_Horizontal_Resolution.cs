/*
 * Defines the two-byte horizontal resolution header field. Its check expects 197, and AutoFix,
 * which GetTemplate also uses, writes that value.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    public class X_Horizontal_Resolution : Binary.Classes.Field
    {
        #region Constructor
        public X_Horizontal_Resolution()
        {
            FieldName = "X (horizontal) Resolution";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Y_Vertical_Resolution also constructs this type two bytes before its own position to
        /// obtain the X value it compares against.
        /// </summary>
        public X_Horizontal_Resolution(byte[] data, ulong index)
            : this()
        {
            this.Data = Parse(data, index);
        }
        #endregion

        #region Assertions
        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            // Only one value result is added, and only when OverrideData is null.
            Results.Add(Value());
        }

        /// <summary>
        /// Assertion 22 - Valid Value of 197ppmm
        /// </summary>
        /// <returns></returns>
        private Result Value()
        {
            string Assertion = String.Format("{0}: Valid Value", ANSI_INCITS_378.GetPIVFormattedAssertion(22));
            return Library.AssertTest.Equal(eLevel.L1, Assertion, Data, 197u);
        }
        #endregion

        #region Methods
        public override void AutoFix()
        {
            // The bytes are written high byte first: 0 × 256 + 197 gives 197, the value Test
            // expects.
            Data = new byte[] {0, 197};
        }

        public override void GetTemplate()
        {
            AutoFix();
        }
        #endregion
    }
}
