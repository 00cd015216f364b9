using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    /// <summary>
    /// Length of Image Data Block
    /// C&S 692 10.3.5.2.30
    /// C&S 639 10.3.2.31
    /// </summary>
    public class LengthOfImageDataBlock : Field
    {
        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        public LengthOfImageDataBlock()
        {
            // Four bytes; the lengthMin9 type sets the minimum used for this length field.
            FieldName = "Length of Image Data Block";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        public LengthOfImageDataBlock(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Executes the Test method to perform conformance checks from the standard.
        /// </summary>
        public override void Test()
        {
            base.Test();

            if (OverrideData == null)
            {
                // Skipped when OverrideData is set.
                Results.Add(Value());
            }
        }

        private Result Value()
        {
            string assertionText = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(63), TestType.WithinRange);
            // The upper bound leaves room for the 68 bytes counted by the record length minimum,
            // so image block plus record overhead still fits in 32 bits, e.g. uint.MaxValue - 68 =
            // 4294967227.
            return AssertTest.InclusiveRange(eLevel.L1, assertionText, this.Data, (uint)0, (uint)(uint.MaxValue - 68), true);
        }
    }
}
