/*
 * Defines a one-byte reserved header field whose own check expects the value zero.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    public class HeaderReserved : Binary.Classes.Field
    {
        #region Constructor
        public HeaderReserved()
        {
            FieldName = "Reserved";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public HeaderReserved(byte[] data, ulong index)
            : this()
        {
            this.Data = Parse(data, index);
        }
        #endregion

        #region Assertions
        public override void Test()
        {
            base.Test();
            // When OverrideData is set, Test ends after the base checks and the Assertion 13
            // result is not added.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            // Assertion 13 is recorded at level L1 with 0u as the expected value.
            return Library.AssertTest.Equal(eLevel.L1, "Assertion 13: Valid Value", Data, 0u);
        }
        #endregion
    }
}
