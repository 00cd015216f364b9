namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Header
{
    using Binary.Enumerations;
    using Library;
    using Library.Classes;
    using Library.Enumerations;

    /// <summary>
    /// Class VersionNumber.
    /// </summary>
    public class VersionNumber : Binary.Classes.Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VersionNumber"/> class.
        /// </summary>
        public VersionNumber()
        {
            // Four-byte version field, checked the same way as the format identifier.
            FieldName = "Version Number";
            FieldNumber = 2;
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.Opaque;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VersionNumber"/> class.
        /// </summary>
        /// <param name="data">The parsed data bytes.</param>
        /// <param name="index">The parse index.</param>
        public VersionNumber(byte[] data, uint index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Tests this instance.
        /// </summary>
        public override void Test()
        {
            // With override data set, the value and byte-order checks are both skipped.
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
            // Exact byte sequence expected in stored order.
            var expected = new byte[] { 0x30, 0x31, 0x30, 0x00 };

            return AssertTest.Equal(eLevel.Value, "Value", Data, expected, true);
        }

        /// <summary>
        /// Detects little endian artifacts.
        /// </summary>
        /// <returns>Result.</returns>
        public Result LittleEndian()
        {
            // The expected bytes reversed. Finding this sequence means the field was stored in
            // little-endian order, and the check fails.
            var expected = new byte[] { 0x00, 0x30, 0x31, 0x30 };

            return AssertTest.NotEqual(eLevel.Value, "Little Endian", Data, expected, true);
        }
    }
}
