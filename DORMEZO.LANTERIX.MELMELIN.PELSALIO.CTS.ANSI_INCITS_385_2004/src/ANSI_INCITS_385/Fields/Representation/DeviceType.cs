/*
 * Wraps a two-byte numeric field that is read and reported but not checked. Value returns an
 * opaque result labeled with the plain text Value rather than an assertion looked up from the
 * standard. The class has no AutoFix or GetTemplate override, so those keep whatever the base
 * class does.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class DeviceType : Field
    {
        #region Constructors
        public DeviceType() : base()
        {
            FieldName = "Device Type";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Numeric;
        }

        public DeviceType(Byte[] data, UInt64 index)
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
