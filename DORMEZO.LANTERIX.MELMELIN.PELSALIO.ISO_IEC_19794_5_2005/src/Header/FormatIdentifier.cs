namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Header
{
    using Binary.Enumerations;
    using Library;
    using Library.Classes;
    using Library.Enumerations;

    /// <summary>
    /// Class FormatIdentifier.
    /// </summary>
    public class FormatIdentifier : Binary.Classes.Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormatIdentifier"/> class.
        /// </summary>
        public FormatIdentifier()
        {
            // Four-byte field checked byte by byte against a fixed sequence, and also against that
            // sequence reversed.
            FieldName = "Format Identifier";
            FieldNumber = 1;
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.Opaque;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormatIdentifier"/> class.
        /// </summary>
        /// <param name="data">The parsed data bytes.</param>
        /// <param name="index">The parse index.</param>
        public FormatIdentifier(byte[] data, uint index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Tests this instance.
        /// </summary>
        public override void Test()
        {
            // Base tests always run. The value and byte-order checks run only when no override
            // data is set.
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
            Results.Add(LittleEndian());
        }

        /// <summary>
        /// Asserts that the field has a correct value.
        /// </summary>
        /// <returns>Result.</returns>
        public Result Value()
        {
            // Expected bytes in stored order. A mismatch fails the value check.
            var expected = new byte[] { 0x46, 0x41, 0x43, 0x00 };

            return AssertTest.Equal(eLevel.Value, "Value", Data, expected, true);
        }

        /// <summary>
        /// Detects little endian artifacts.
        /// </summary>
        /// <returns>Result.</returns>
        public Result LittleEndian()
        {
            // The same four bytes in reverse order. A match indicates the field was written
            // little-endian, and this check fails.
            var expected = new byte[] { 0x00, 0x43, 0x41, 0x46 };

            return AssertTest.NotEqual(eLevel.Value, "Little Endian", Data, expected, true);
        }
    }
}
