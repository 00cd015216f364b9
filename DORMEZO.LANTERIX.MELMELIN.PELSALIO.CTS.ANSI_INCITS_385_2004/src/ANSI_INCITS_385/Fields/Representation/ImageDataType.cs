/*
 * One-byte numeric field that must be 0 or 1 under clause 5.7.2 and Table 11. Test adds that
 * membership result unless OverrideData is set, and there is no AutoFix or GetTemplate override.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class ImageDataType : Field
    {
        #region Constructors
        public ImageDataType() : base()
        {
            FieldName = "Image Data Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Numeric;
        }

        public ImageDataType(Byte[] data, UInt64 index)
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
            String assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.7.2 and Table 11");
            UInt32[] valid = { 0, 1 };
            // Of the 256 values a byte can hold, only these two pass; 2, for example, fails.
            return AssertTest.MemberOf(eLevel.Standard, assertion, Data, valid, bReverseArray: true);
        }
    }
}
