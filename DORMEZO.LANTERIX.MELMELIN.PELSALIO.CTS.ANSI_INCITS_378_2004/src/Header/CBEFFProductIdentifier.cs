/*
 * Defines a four-byte header field whose only content check records an opaque result after the
 * base checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    public class CBEFFProductIdentifier : Binary.Classes.Field
    {
        #region Constructor
        public CBEFFProductIdentifier()
        {
            FieldName = "CBEFF Product Identifier";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// The default constructor runs first, so the name and lengths are in place before the base
        /// Parse reads at index.
        /// </summary>
        public CBEFFProductIdentifier(byte[] data, ulong index)
            : this()
        {

            this.Data = Parse(data, index);
        }
        #endregion

        #region Assertions
        public override void Test()
        {
            base.Test();
            // When OverrideData is set, only the base checks apply and the value result is
            // skipped.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// Assertion 4: Opaque-Assertion - Validation of the the values are done at a higher level
        /// </summary>
        /// <returns></returns>
        private Result Value()
        {
            // Data is not passed to Opaque, so the recorded result is not computed from the bytes
            // read.
            return Library.AssertTest.Opaque(eLevel.L1, "Assertion 4: Value", "");
        }
        #endregion
    }
}
