/*
 * Two-byte field that is read but not checked: Value returns an opaque result with the plain label
 * Value. It uses the RepresentationWidth special kind instead of Numeric and defines no AutoFix or
 * GetTemplate. Test adds the opaque result unless OverrideData is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class Width : Field
    {
        #region Constructors
        public Width() : base()
        {
            FieldName = "Width";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.RepresentationWidth;
        }

        public Width(Byte[] data, UInt64 index)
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
