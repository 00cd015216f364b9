/*
 * Holds the two-byte quality algorithm vendor ID. Its single check is an Unspecified test against
 * 0.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    public class QualityAlgorithmVendorId : Field
    {
        public QualityAlgorithmVendorId()
        {
            FieldName = "Quality Algorithm Vendor ID";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public QualityAlgorithmVendorId(byte[] data, UInt64 index)
            : this()
        {
            // Parse runs after this() has set the name and two-byte width.
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // Override data skips the vendor ID check.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// Value is public, unlike most fields' Value. It performs only the Unspecified test and no
        /// range or equality check.
        /// </summary>
        public Result Value()
        {
            return
                AssertTest.Unspecified(eLevel.L1, "Value", Data, 0x00U);
        }
    }
}
