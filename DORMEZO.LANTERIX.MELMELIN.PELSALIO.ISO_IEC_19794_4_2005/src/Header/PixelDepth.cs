/*
 * Describes a fixed one-byte header field whose value must lie in a small inclusive range. Test
 * runs the base checks and then adds that range result, unless OverrideData is set.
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
    public class PixelDepth : Field
    {
        // Initialization
        public PixelDepth()
        {
            this.FieldName = "Pixel Depth";
            // The minimum and maximum lengths are both 1, so the field is one byte.
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Chaining to the parameterless constructor sets the name and length limits before Parse
        /// reads the byte.
        /// </summary>
        public PixelDepth(byte[] data, ulong index) : this()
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
            // Both bounds are inclusive, so 1 through 16 pass. The values 0 and 17 to 255 fail.
            return AssertTest.InclusiveRange(eLevel.ERROR, "Value", this.Data, (uint)1, (uint)16);
        }
    }
}
