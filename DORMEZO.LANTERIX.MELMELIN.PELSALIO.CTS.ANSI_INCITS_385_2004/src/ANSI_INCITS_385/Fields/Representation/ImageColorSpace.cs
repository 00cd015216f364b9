/*
 * One-byte numeric field that must equal 1 under PIV assertion 24. The parsing constructor runs
 * the parameterless one first. Test adds the equality result after base.Test unless OverrideData
 * is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class ImageColorSpace : Field
    {
        #region Constructors
        public ImageColorSpace() : base()
        {
            FieldName = "Image Color Space";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Numeric;
        }

        public ImageColorSpace(Byte[] data, UInt64 index)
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
            String assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(24);
            return AssertTest.Equal(eLevel.Standard, assertion, Data, 1u, bReverseArray: true);
        }

        public override void GetTemplate()
        {
            // The single byte 1 matches the 1 that Value expects, so a template built this way
            // passes that check. AutoFix is not overridden here.
            this.Data = new Byte[] { 1 };
        }
    }
}
