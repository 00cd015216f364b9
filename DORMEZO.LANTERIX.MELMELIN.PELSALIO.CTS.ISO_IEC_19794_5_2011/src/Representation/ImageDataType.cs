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
    /// Image Data Type
    /// C&S 678 10.3.5.2.12
    /// C&S 634 10.3.2.27
    /// </summary>
    public class ImageDataType : Field
    {
        /// <summary>
        /// Image data type codes (the field accepts 0 to 3).
        /// </summary>
        public enum eCompressionAlgorithm
        {
            NOT_COMPRESSED = 0,
            JPEG_LS_LOSSLESS = 1,
            JPEG_2000_LOSSLESS = 2,
            PNG = 3
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        public ImageDataType()
        {
            // One byte, read as a number.
            FieldName = "Image Data Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        public ImageDataType(byte[] data, ulong index)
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
            string assertionText = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(51), TestType.WithinRange);
            // Only 0 to 3 pass.
            return AssertTest.InclusiveRange(eLevel.L1, assertionText, Data, (uint)0, (uint)3, true);
        }
    }
}
