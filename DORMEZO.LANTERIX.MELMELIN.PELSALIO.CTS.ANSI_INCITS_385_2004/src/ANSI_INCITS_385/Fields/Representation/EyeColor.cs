/*
 * One-byte numeric field checked for membership in the list of codes tied to clause 5.5.4 and
 * Table 4. The two constructors share setup. Test adds a single membership result unless
 * OverrideData is set, and there is no AutoFix or GetTemplate override.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class EyeColor : Field
    {
        #region Constructors
        public EyeColor() : base()
        {
            FieldName = "Eye Color";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Numeric;
        }

        public EyeColor(Byte[] data, UInt64 index)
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
            String assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.5.4 and Table 4");
            // The order is irrelevant to membership. Any value not listed, for example 16, fails.
            UInt32[] valid = { 0, 1, 2, 3, 4, 5, 6, 7, 255 };
            // For example, a stored 7 or 255 passes, while 8 through 254 all fail, since the list
            // jumps from 7 to 255.
            return AssertTest.MemberOf(eLevel.Standard, assertion, Data, valid, bReverseArray: true);
        }
    }
}
