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
    /// Face Image Type
    /// C&S 677 10.3.5.2.9
    /// C&S 644 10.3.2.21
    /// </summary>
    public class FaceImageType : Field
    {
        /// <summary>
        /// Face image type codes used by the representation checks.
        /// </summary>
        public enum eType
        {
            BASIC = 0,
            FULL_FRONTAL = 1,
            THREE_QUARTERS_ROTATED = 3
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        public FaceImageType()
        {
            // One byte, read as a number.
            FieldName = "Face Image Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        public FaceImageType(byte[] data, ulong index)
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
            string assertionText = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(50), TestType.WithinRange);
            // Two allowed bands: 0 to 3 and 128 to 130; everything between and above fails.
            return AssertTest.InclusiveTwoRanges(eLevel.L1, assertionText, Data, (uint)0, (uint)3, (uint)128, (uint)130, true);
        }

    }
}
