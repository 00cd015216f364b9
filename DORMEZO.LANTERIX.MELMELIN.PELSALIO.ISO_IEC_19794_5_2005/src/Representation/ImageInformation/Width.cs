namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation
{
    using Binary.Enumerations;
    using Library;
    using Library.Classes;
    using Library.Enumerations;

    /// <summary>
    /// Class Width.
    /// </summary>
    public class Width : Binary.Classes.Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Width"/> class.
        /// </summary>
        public Width()
        {
            // Two-byte field whose special type lets other code find it by role rather than by
            // number.
            FieldName = "Width";
            FieldNumber = 25;
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Width;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Width"/> class.
        /// </summary>
        /// <param name="data">The parsed data bytes.</param>
        /// <param name="index">The parse index.</param>
        public Width(byte[] data, uint index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Tests this instance.
        /// </summary>
        public override void Test()
        {
            // When override data is set, only the base test runs.
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// Asserts that the field has a correct value.
        /// </summary>
        /// <returns>Result.</returns>
        public Result Value()
        {
            // No range rule is applied to the width, so this always yields an opaque result.
            return AssertTest.Opaque(eLevel.Value, "Value", "");
        }
    }
}
