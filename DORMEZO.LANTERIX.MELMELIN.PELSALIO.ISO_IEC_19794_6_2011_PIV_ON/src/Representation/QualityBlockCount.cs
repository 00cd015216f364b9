/*
 * Holds the one-byte quality block count. Its own check is an Opaque result with empty text, made
 * without reading Data.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    public class QualityBlockCount : Field
    {
        public QualityBlockCount()
        {
            FieldName = "Quality Block Count";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public QualityBlockCount(byte[] data, UInt64 index)
            : this()
        {
            // The default constructor runs first and sets the one-byte length used by Parse.
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // With OverrideData set, the Opaque result is not added.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// Public like the vendor ID check, and Data is not passed, so the result ignores the
        /// count's value.
        /// </summary>
        public Result Value()
        {
            return
                AssertTest.Opaque(eLevel.L1, "Value", "");
        }
    }
}
