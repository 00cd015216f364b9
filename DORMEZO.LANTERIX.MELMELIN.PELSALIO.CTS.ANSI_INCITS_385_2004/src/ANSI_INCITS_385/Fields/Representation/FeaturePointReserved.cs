/*
 * Two-byte reserved field that must be zero, checked against row 5 of Table 9 under clause 5.6.3.
 * Test adds the equality result unless OverrideData is set, and AutoFix and GetTemplate both write
 * two zero bytes.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class FeaturePointReserved : Field
    {
        #region Constructors
        public FeaturePointReserved() : base()
        {
            FieldName = "Feature Point Reserved";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Numeric;
        }

        public FeaturePointReserved(Byte[] data, UInt64 index)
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
            String assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.6.3 and Table 9, Row 5");
            // Zero reads the same in either byte order, so reversing the array cannot change
            // whether two zero bytes pass. A nonzero byte in either place makes the value nonzero
            // and fails.
            return AssertTest.Equal(eLevel.Standard, assertion, Data, 0u, bReverseArray: true);
        }

        public override void AutoFix()
        {
           Data = new Byte[] {0, 0};
        }

        public override void GetTemplate()
        {
           AutoFix();
        }
    }
}
