/*
 * Reads the one-byte hair color code and, unless OverrideData is set, checks at L1 that it is one
 * of the sixteen listed codes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    public class HairColor : Field
    {
        public HairColor()
        {
            FieldName = "Hair Color";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public HairColor(byte[] data, ulong index)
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
            var assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.5.5 and Table 5");

            // The list is not contiguous. 0x07 fails although 0x06 and 0x10 pass, and between 0x20
            // and 0x40 only 0x20, 0x30 and 0x40 pass.
            uint[] acceptedValues =
            {
                0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x10, 0x20, 0x30, 0x40, 0x13, 0x14, 0x15, 0x16, 0xFF
                // Unspecified, Dyed Blonde, Bald, Black, Blonde, Brown, Gray, Light Brown, Red, Sandy, White, Green, Pink, Blue, Purple, Other
            };

            return AssertTest.MemberOf(eLevel.L1, assertion, Data, acceptedValues);
        }
        #endregion
    }
}
