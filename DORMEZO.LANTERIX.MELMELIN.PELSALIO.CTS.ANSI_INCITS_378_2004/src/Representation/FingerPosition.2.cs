/*
 * Defines the one-byte representation field for the finger position; its check expects 0x00.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Representation
{
    public class FingerPosition : Binary.Classes.Field
    {
        #region Constructor
        public FingerPosition()
        {
            FieldName = "Finger Position";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Dependant;
        }

        public FingerPosition(byte[] data, ulong index)
            : this()
        {

            this.Data = Parse(data, index);
        }
        #endregion

        #region Assertions
        public override void Test()
        {
            base.Test();
            // When OverrideData is set, only the base checks run.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            // The expected value is the int literal 0x00, checked at level Type1 as Assertion 37.
            return Library.AssertTest.Equal(eLevel.Type1, "Assertion 37: Value", Data, 0x00);
        }
        #endregion
    }
}
