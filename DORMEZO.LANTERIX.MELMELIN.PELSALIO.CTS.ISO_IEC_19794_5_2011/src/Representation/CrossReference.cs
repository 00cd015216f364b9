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
    /// Cross Reference
    /// C&S 687 10.3.5.2.16
    /// C&S 632 10.3.2.16
    /// </summary>
    public class CrossReference : Field
    {
        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        public CrossReference()
        {
            // One byte, read as a number.
            FieldName = "Cross Reference";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        public CrossReference(byte[] data, ulong index)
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
                // Skipped when OverrideData is set, so overridden fields get only the base class
                // results.
                Results.Add(Value());
            }
        }

        private Result Value()
        {
            string assertionText = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(60), TestType.AllValuesValid);
            // Every byte value is allowed, so the check is recorded as opaque instead of being
            // compared against a range.
            return AssertTest.Opaque(eLevel.L1, assertionText, "");
        }
    }
}
