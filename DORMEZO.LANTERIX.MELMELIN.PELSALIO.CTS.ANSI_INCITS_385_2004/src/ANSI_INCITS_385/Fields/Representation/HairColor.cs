/*
 * One-byte numeric field checked for membership in a fixed list of codes under clause 5.5.5 and
 * Table 5. Test adds that single result unless OverrideData is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class HairColor : Field
    {
        #region Constructors
        public HairColor() : base()
        {
            FieldName = "Hair Color";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Numeric;
        }

        public HairColor(Byte[] data, UInt64 index)
            : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        public Result Value()
        {
            String assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.5.5 and Table 5");
            // There are sixteen codes in total. Codes 19 through 22 sit after 64 but are accepted
            // like the rest, while 7, 17 and 23 fail.
            UInt32[] valid = { 0, 1, 2, 3, 4, 5, 6, 16, 32, 48, 64, 19, 20, 21, 22, 255 };
            return AssertTest.MemberOf(eLevel.Standard, assertion, Data, valid, bReverseArray: true);
        }

    }
}
