/*
 * One-byte numeric field that must equal 1 under clause 5.6.3 and row 1 of Table 9. The parsing
 * constructor chains to the parameterless one, so the setup is in place before Parse runs. Test
 * adds that one result after base.Test unless OverrideData is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class FeatureType : Field
    {
        #region Constructors
        public FeatureType() : base()
        {
            FieldName = "Feature Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Numeric;
        }

        public FeatureType(Byte[] data, UInt64 index)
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
            String assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.6.3 and Table 9, Row 1");
            return AssertTest.Equal(eLevel.Standard, assertion, Data, 1u, bReverseArray: true);
        }

        public override void AutoFix()
        {
           // Writing the single byte 1 makes the field match the 1 that Value expects. GetTemplate
           // reuses this, so a new template starts out passing that check.
           Data = new Byte[] {1};
        }

        public override void GetTemplate()
        {
           AutoFix();
        }
    }
}
