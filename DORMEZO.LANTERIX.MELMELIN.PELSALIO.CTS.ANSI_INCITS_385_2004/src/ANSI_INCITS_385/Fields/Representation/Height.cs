/*
 * Two-byte field that is read but not checked. Its Value result is opaque and labeled with the
 * plain text Value. It uses the RepresentationHeight special kind rather than Numeric and has no
 * AutoFix or GetTemplate override. Test adds the opaque result unless OverrideData is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class Height : Field
    {
        #region Constructors
        public Height() : base()
        {
            FieldName = "Height";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.RepresentationHeight;
        }

        public Height(Byte[] data, UInt64 index)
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
            //no assertion
            return AssertTest.Opaque(eLevel.Standard, "Value", "");
        }
    }
}
