/*
 * Two-byte numeric field that must be at least 1 under clause 5.6.3 and row 3 of Table 9. Test
 * adds that one result unless OverrideData is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class HorizontalPosition_X : Field
    {
        #region Constructors
        public HorizontalPosition_X() : base()
        {
            FieldName = "Horizontal Position (X)";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Numeric;
        }

        public HorizontalPosition_X(Byte[] data, UInt64 index)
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
            String assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.6.3 and Table 9, Row 3");
            // Only the lower bound is checked: 0 fails, while 1 and any larger two-byte value up
            // to 65535 pass.
            return AssertTest.GreaterThanEqual(eLevel.Standard, assertion, Data, 1u, bReverseArray: true);
        }

         /// <summary>
         /// GetTemplate writes the bytes 0 and 1. AutoFix is not overridden, so the base behavior
         /// applies there.
         /// </summary>
         public override void GetTemplate()
        {
            this.Data = new Byte[] { 0, 1 };
        }
    }
}
