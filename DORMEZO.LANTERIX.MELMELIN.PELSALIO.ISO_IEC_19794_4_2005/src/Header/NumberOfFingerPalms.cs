/*
 * Describes a fixed one-byte header field that must not be zero. Test runs the base checks and
 * then adds a range result, unless OverrideData is set.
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
    public class NumberOfFingerPalms : Field
    {
        // Initialization
        public NumberOfFingerPalms()
        {
            this.FieldName = "Number of Fingers/Palms";
            // The minimum and maximum lengths are both 1, so the field is one byte.
            this.MinLength = 1;
            this.MaxLength = 1;
            // This is the only header field here marked Repeating. The others use None or
            // BinaryBigEndian.
            this.SpecialType = eSpecial.Repeating;
        }

        /// <summary>
        /// Chaining to the parameterless constructor sets the name, length limits and SpecialType
        /// before Parse reads the byte.
        /// </summary>
        public NumberOfFingerPalms(byte[] data, ulong index) : this()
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
            // The range 1 to 255 inclusive covers every one-byte value except 0, so zero is the
            // only failing value.
            return AssertTest.InclusiveRange(eLevel.ERROR, "Value", this.Data, (uint)1, (uint)255);
        }
    }
}
