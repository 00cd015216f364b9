using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Header
{
    /// <summary>
    /// Length of Record
    /// C&S 680 10.3.5.2.3
    /// C&S 638 10.3.2.5
    /// </summary>
    public class LengthofRecord : Field
    {
        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        public LengthofRecord()
        {
            // Four bytes; lengthMin68 sets the minimum used for this length field.
            FieldName = "Length of Record";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.RecordLength;
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        public LengthofRecord(byte[] data, ulong index)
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
            string assertionText = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(5), TestType.WithinRange);
            // Lower bound 68 matches the template value; there is no upper limit below
            // uint.MaxValue.
            return AssertTest.InclusiveRange(eLevel.L1, assertionText, Data, (uint)68, (uint)uint.MaxValue, true);
        }

        public override void GetTemplate()
        {
            // Big-endian four bytes with only the last byte set, giving the minimum value 68 (00
            // 00 00 44).
            byte[] data = new byte[4];
            data[3] = Convert.ToByte(68);
            this.Data = data;
        }
    }
}
