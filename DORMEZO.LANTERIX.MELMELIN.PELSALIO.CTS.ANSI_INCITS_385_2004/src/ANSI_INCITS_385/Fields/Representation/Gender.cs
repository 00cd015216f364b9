/*
 * One-byte numeric field checked for an inclusive range of 0 to 3 under clause 5.5.3. Test adds
 * that one range result unless OverrideData is set, and there is no AutoFix or GetTemplate
 * override.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class Gender : Field
    {
        #region Constructors
        public Gender() : base()
        {
            FieldName = "Gender";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Numeric;
        }

        public Gender(Byte[] data, UInt64 index)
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
            String assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.5.3");
            // Both ends count, so 0 and 3 pass and 4 fails. Of the 256 values a byte can hold, 252
            // fail.
            return AssertTest.InclusiveRange(eLevel.Standard, assertion, Data, 0u, 3u, bReverseArray: true);
        }
    }
}
