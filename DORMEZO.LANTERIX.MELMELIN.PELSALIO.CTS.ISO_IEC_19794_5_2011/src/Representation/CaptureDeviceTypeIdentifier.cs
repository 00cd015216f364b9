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
    /// Capture Device Type Identifier
    /// C&S 689 10.3.5.2.18
    /// C&S 645 10.3.2.18
    /// </summary>
    public class CaptureDeviceTypeIdentifier : Field
    {
        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        public CaptureDeviceTypeIdentifier()
        {
            // Two bytes, read as a number.
            FieldName = "Capture Device Type Identifier";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        public CaptureDeviceTypeIdentifier(byte[] data, ulong index)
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
            string assertionText = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(24), TestType.WithinRange);
            // Zero is passed as the unspecified value, so AssertTest.Unspecified decides how a
            // zero identifier is reported.
            return AssertTest.Unspecified(eLevel.L1, assertionText, this.Data, (uint)0, true);
        }
    }
}
