/*
 * One-byte numeric field that must hold one of two codes under PIV assertion 25. Test adds the
 * membership result unless OverrideData is set, and GetTemplate writes the first accepted code.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class SourceType : Field
    {
        #region Constructors
        public SourceType()
            : base()
        {
            FieldName = "Source Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Numeric;
        }

        public SourceType(Byte[] data, UInt64 index)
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
            String assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(25);
            // Only 0x02 and 0x06 pass; 0x03, for example, fails.
            UInt32[] valid = { 0x02, 0x06 };
            return AssertTest.MemberOf(eLevel.Standard, assertion, Data, valid, bReverseArray: true);
        }

        public override void GetTemplate()
        {
            // This byte is the first entry of the accepted list, so a template passes Value.
            // AutoFix is not overridden.
            this.Data = new Byte[] { 0x02 };
        }
    }
}
