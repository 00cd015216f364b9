/*
 * Reads the one-byte gender code and, unless OverrideData is set, requires it at L1 to lie in the
 * inclusive range 0 to 3.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    public class Gender : Field
    {
        public Gender()
        {
            FieldName = "Gender";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public Gender(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        #region ---------- Tests ----------

        public Result Value()
        {
            var assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.5.3");
            // Both ends count, so 0 and 3 pass and 4 fails.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0, 3);
        }
        #endregion
    }
}
