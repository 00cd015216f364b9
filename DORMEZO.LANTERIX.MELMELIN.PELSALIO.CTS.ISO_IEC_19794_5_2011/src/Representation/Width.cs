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
    /// Face Image Width
    /// C&S 690 10.3.5.2.20
    /// C&S 637 10.3.2.20
    /// </summary>
    public class Width : Field
    {
        /// <summary>
        /// Initisalizes a new instance of the ??? class.
        /// </summary>
        public Width()
        {
            // Two bytes, typed as bit rather than numeric, unlike the other size fields here.
            FieldName = "Width";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.ImageWidth;
        }

        /// <summary>
        /// Initisalizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        public Width(byte[] data, ulong index)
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
            string assertionText = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(53), TestType.AllValuesValid);
            // No range is enforced on width; any two-byte value is accepted and recorded as
            // opaque.
            return AssertTest.Opaque(eLevel.L1, assertionText, "");
        }
    }
}
