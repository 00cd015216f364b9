/*
 * Two-byte numeric field checked for an inclusive range of 0 to 100 under PIV assertion 27. Test
 * adds that single result unless OverrideData is set, and no AutoFix or GetTemplate is defined
 * here.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class Quality : Field
    {
        #region Constructors
        public Quality() : base()
        {
            FieldName = "Quality";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Numeric;
        }

        public Quality(Byte[] data, UInt64 index)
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
            String assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(27);
            // Both ends pass, so 0 and 100 are accepted. 101 fails, as does anything else up to
            // the two-byte maximum of 65535.
            return AssertTest.InclusiveRange(eLevel.Standard, assertion, Data, 0u, 100u, bReverseArray: true);
        }
    }
}
