/*
 * Describes a fixed one-byte header field whose value must lie in a small inclusive range. Test
 * runs the base checks and then adds the range result, unless OverrideData is set.
 */
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Exceptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2005.Fields.Header
{
    public class ImageCompressionAlgorithm : Field
    {
        // Initialization
        public ImageCompressionAlgorithm()
        {
            this.FieldName = "Image Compression Algorithm";
            // The minimum and maximum lengths are both 1, so the field is fixed at a single byte.
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Chaining to the parameterless constructor sets the name and length limits before Parse
        /// reads the byte.
        /// </summary>
        public ImageCompressionAlgorithm(byte[] data, ulong index) : this()
        {
            this.Data = Parse(data, index);
        }

        // Functional methods
        public override void Test()
        {
            base.Test();

            // When OverrideData is set, the range check is skipped.
            if (OverrideData != null) return;

            this.Results.Add(Value());
        }       

        // Tests
        Result Value()
        {
            // Both bounds are inclusive, so 0 through 5 pass. Any byte value from 6 to 255 fails.
            return AssertTest.InclusiveRange(eLevel.ERROR, "Value", this.Data, (uint)0, (uint)5);
        }
    }
}
