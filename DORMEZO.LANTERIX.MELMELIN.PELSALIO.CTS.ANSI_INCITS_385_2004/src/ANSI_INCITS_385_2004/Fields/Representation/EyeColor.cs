/*
 * Reads the one-byte eye color code and checks it at L1 against a fixed list. Nine codes pass:
 * 0x00 through 0x07, then 0xFF, so 0x08 through 0xFE all fail. The check is skipped when
 * OverrideData is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// A 1-byte code that must be one of the listed values.
    /// </summary>
    public class EyeColor : Field
    {
        public EyeColor()
        {
            FieldName = "Eye Color";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public EyeColor(byte[] data, ulong index)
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
            var assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.5.4 and Table 4");
            uint[] acceptedValues =
            {
                0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0xFF // Unspecified, Black, Blue, Brown, Gray, Green, Multi-Color, Pink, Other
            };

            // MemberOf passes only when Data equals one of the listed codes, so a code such as
            // 0x10 fails.
            return AssertTest.MemberOf(eLevel.L1, assertion, Data, acceptedValues);
        }
        #endregion
    }
}
