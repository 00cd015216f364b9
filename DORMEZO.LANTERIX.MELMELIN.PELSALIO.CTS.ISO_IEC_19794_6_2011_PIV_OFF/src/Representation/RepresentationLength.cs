using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
    /// <summary>
    /// Four-byte representation length, read as a plain integer.
    /// </summary>
    public class RepresentationLength : Field
    {
        public RepresentationLength()
        {
            FieldName = "Representation Length";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.RepresentationLength;
        }

        public RepresentationLength(byte[] data, UInt64 index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// The lower bound of 0x35 is 53 bytes, and the upper bound stops 16 short of the 32-bit
        /// maximum.
        /// </summary>
        private Result Value()
        {
            return
                AssertTest.InclusiveRange(eLevel.L1, "Value", Data, 0x00000035U,
                    0xFFFFFFEF);
        }
    }
}
