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
    /// Representation Length
    /// C&S 678 10.3.5.2.10
    /// C&S 644 10.3.2.23
    /// </summary>
    public class RepresentationLength : Field
    {
        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        public RepresentationLength()
        {
            // Four bytes; lengthMin51 sets the minimum used for this length field.
            FieldName = "Representation Length";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.RepresentationLength;
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        public RepresentationLength(byte[] data, ulong index)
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
            string assertionText = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(11), TestType.WithinRange);
            // Lower bound 51 matches the minimum set in the constructor and used by the template.
            return AssertTest.InclusiveRange(eLevel.L1, assertionText, this.Data, (uint)51, (uint)4294967278, true);
        }

        public override void GetTemplate()
        {
            // Big-endian four bytes with only the last byte set, giving the minimum value 51 (00
            // 00 00 33).
            byte[] data = new byte[4];
            data[3] = Convert.ToByte(51);
            this.Data = data;
        }
    }
}
