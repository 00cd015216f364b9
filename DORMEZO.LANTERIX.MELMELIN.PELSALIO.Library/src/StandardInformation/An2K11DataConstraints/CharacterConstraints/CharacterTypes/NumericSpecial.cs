namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    using System.Linq;

    /// <summary>
    /// This class provides a character type with numeric and special characters.
    /// </summary>
    public class NumericSpecial : CharTypeSpecial
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NumericSpecial"/> class with no special characters.
        /// </summary>
        public NumericSpecial()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NumericSpecial"/> class with custom special characters.
        /// </summary>
        /// <param name="specialAsciiBytes">The list of bytes containing the special characters <seealso cref="byte"/>.</param>
        public NumericSpecial(byte[] specialAsciiBytes)
            : base(specialAsciiBytes)
        {
        }

        /// <summary>
        /// Gets a string describing this type.
        /// </summary>
        public override string Description
        {
            get { return string.Format("Numeric Special, including numeric digits 0 through 9 and the special characters (not including outermost parentheses): ({0})", this.FormattedSpecialCharacters); }
        }

        /// <summary>
        /// This function determines whether the byte array String[] is valid for this.
        /// It must be numeric special.
        /// </summary>
        /// <param name="bytes">The byte array on which to perform the test.</param>
        /// <returns>True if characters <seealso cref="byte"/> in the array are valid, false otherwise.</returns>
        public override bool BytesAreOfType(byte[] bytes)
        {
            // Allowed punctuation such as '-' or '.' comes only from the special list given at
            // construction.
            return bytes.All(b => Ascii.IsNumeric(b, this.SpecialByteList));
        }
    }
}
