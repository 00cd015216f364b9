/*
 * Defines a one-byte header field whose own check only records an opaque result at level Type1.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    public class NumberofFingerViews : Binary.Classes.Field
    {
        #region Constructor
        public NumberofFingerViews()
        {
            FieldName = "Number of Finger Views";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Dependant;
        }

        public NumberofFingerViews(byte[] data, ulong index)
            : this()
        {

            this.Data = Parse(data, index);
        }
        #endregion

        #region Assertions
        public override void Test()
        {
            base.Test();
            // When OverrideData is set, Test adds nothing beyond the base checks.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            // No Data reaches Opaque, so the recorded result is not computed from the byte that
            // was read.
            return Library.AssertTest.Opaque(eLevel.Type1, "Assertion 14: OpaqueValue", "");
        }
        #endregion
    }
}
