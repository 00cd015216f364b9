/*
 * One-byte numeric field tied to clause 5.6.3 and row 2 of Table 9. Its Value result is opaque:
 * the assertion text is looked up but Data is never compared, so every byte value gives the same
 * kind of result. Test adds it unless OverrideData is set, and nothing overrides AutoFix or
 * GetTemplate.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class FeaturePoint : Field
    {
        #region Constructors
        public FeaturePoint() : base()
        {
            FieldName = "Feature Point";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Numeric;
        }

        public FeaturePoint(Byte[] data, UInt64 index)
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
            String assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.6.3 and Table 9, Row 2");
            return AssertTest.Opaque(eLevel.Standard, assertion, "");
        }
    }
}
