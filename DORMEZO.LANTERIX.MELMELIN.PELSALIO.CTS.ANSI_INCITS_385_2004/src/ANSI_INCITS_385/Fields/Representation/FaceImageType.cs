/*
 * One-byte numeric field that must equal 1 under PIV assertion 20. The parsing constructor runs
 * the parameterless one first, so the name, length 1 and numeric kind are set before Parse reads
 * at the offset. Test records the single equality result unless OverrideData is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class FaceImageType : Field
    {
        #region Constructors
        public FaceImageType() : base()
        {
            FieldName = "Face Image Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Numeric;
        }

        public FaceImageType(Byte[] data, UInt64 index)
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
            String assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(20);
            // A stored 0 or 2 fails; only 1 passes.
            return AssertTest.Equal(eLevel.Standard, assertion, Data, 1u, bReverseArray: true);
        }

        /// <summary>
        /// GetTemplate writes the one byte 1, which is the value Value accepts. AutoFix is not
        /// overridden here.
        /// </summary>
        public override void GetTemplate()
        {
            this.Data = new Byte[] { 1 };
        }
    }
}
