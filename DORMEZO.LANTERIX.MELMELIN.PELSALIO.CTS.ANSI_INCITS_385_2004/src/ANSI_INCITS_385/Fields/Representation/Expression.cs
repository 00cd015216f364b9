/*
 * Two-byte numeric field that must equal 1 under PIV assertion 14. Test adds that one result after
 * base.Test unless OverrideData is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class Expression : Field
    {
        #region Constructors
        public Expression() : base()
        {
            FieldName = "Expression";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Numeric;
        }

        public Expression(Byte[] data, UInt64 index)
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
            String assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(14);
            return AssertTest.Equal(eLevel.Standard, assertion, Data, 1u, bReverseArray: true);
        }

        /// <summary>
        /// Only GetTemplate is overridden here, and AutoFix is left to the base class, so this
        /// class gives AutoFix no value of its own to write. The template writes the two bytes 0
        /// and 1.
        /// </summary>
        public override void GetTemplate()
        {
            this.Data = new Byte[] { 0, 1 };
        }
    }
}
