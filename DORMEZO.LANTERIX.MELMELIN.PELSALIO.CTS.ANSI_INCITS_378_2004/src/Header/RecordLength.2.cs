/*
 * Defines a four-byte header field marked Dependant whose own check only records an opaque result.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    public class RecordLength : Binary.Classes.Field
    {
        #region Constructor
        public RecordLength()
        {
            FieldName = "Record Length";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.Dependant;
        }

        public RecordLength(byte[] data, ulong index)
            : this()
        {

            this.Data = Parse(data, index);
        }
        #endregion

        #region Assertions
        public override void Test()
        {
            base.Test();
            // When OverrideData is set, Test stops after the base checks.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            // The field's bytes are not passed here, so this check compares the stored length with
            // nothing.
            return Library.AssertTest.Opaque(eLevel.Type1, "Assertion 5: OpaqueValue", "");
        }
        #endregion
    }
}
