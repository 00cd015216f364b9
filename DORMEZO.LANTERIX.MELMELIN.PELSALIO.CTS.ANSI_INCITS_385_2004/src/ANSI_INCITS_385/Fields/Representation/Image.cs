/*
 * Variable-length binary field whose length may run from 0 up to 0xFFFFFFDF bytes, using the
 * RepresentationBinary special kind. Its Value result is opaque and labeled with the plain text
 * Value, so the bytes are never compared. Test adds that result unless OverrideData is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class Image : Field
    {
        #region Constructors
        public Image() : base()
        {
            FieldName = "Image";
            MinLength = 0;
            MaxLength = 0xFFFFFFDF;
            SpecialType = eSpecial.RepresentationBinary;
        }

        public Image(Byte[] data, UInt64 index)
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
