/*
 * Holds the 2-byte expression code of a face representation. Its template is 0x0001, which is also
 * the only value its check accepts under PIV Table 12 Row 14, so a template record passes. When
 * OverrideData is set the value check is skipped and only the base checks run.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    public class Expression : Field
    {
        public Expression()
        {
            FieldName = "Expression";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public Expression(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void GetTemplate()
        {
            Data = new byte[2] {0x00, 0x01};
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
            var assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(14);
            // Data is compared with 1 as a whole, so 0x0000 and 0x0002 both fail at L1.
            return AssertTest.Equal(eLevel.L1, assertion, Data, 0x0001);
        }
        #endregion
    }
}
