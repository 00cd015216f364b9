/*
 * Describes a fixed six-byte header field marked as big-endian binary and checks that its numeric
 * value reaches a minimum. Test runs the base checks and then adds that result, unless
 * OverrideData is set.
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
    public class RecordLength : Field
    {
        // Initialization
        public RecordLength()
        {
            this.FieldName = "Record Length";
            // Six bytes is wider than a uint, which is why Value converts through a long.
            this.MinLength = 6;
            this.MaxLength = 6;
            this.SpecialType = eSpecial.BinaryBigEndian;
        }

        /// <summary>
        /// Chaining to the parameterless constructor sets the name, length limits and SpecialType
        /// before Parse reads the bytes.
        /// </summary>
        public RecordLength(byte[] data, ulong index) : this()
        {
            this.Data = Parse(data, index);
        }

        // Functional methods
        public override void Test()
        {
            base.Test();

            // When OverrideData is set, the minimum check is skipped.
            if (OverrideData != null) return;

            this.Results.Add(Value());
        }

        // Tests
        Result Value()
        {
            long x;
            // The six bytes are converted into a long so that the comparison below is numeric
            // rather than byte by byte.
            ByteUtilities.LongValue(this.Data, out x);
            // Values of 46 or more pass. For example, 46 passes and 45 fails.
            return AssertTest.GreaterThanEqual(eLevel.ERROR, "Value", x, (uint)46);
        }
    }
}
