namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    using System.Linq;

    /// <summary>
    /// This class is used to validate that a byte array is alphabetic with
    /// special characters.
    /// </summary>
    public class AlphabeticSpecial : CharTypeSpecial
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlphabeticSpecial"/> class with no special characters.
        /// </summary>
        public AlphabeticSpecial()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlphabeticSpecial"/> class with custom special characters.
        /// </summary>
        /// <param name="specialAsciiBytes">The list of bytes containing the special characters <seealso cref="byte"/>.</param>
        public AlphabeticSpecial(byte[] specialAsciiBytes)
            : base(specialAsciiBytes)
        {
        }

        /// <summary>
        /// Gets a string describing this type.
        /// </summary>
        public override string Description
        {
            get
            {
                // The special characters are listed inside parentheses so that a space or a
                // parenthesis among them stays visible in the message.
                return string.Format("Alphabetic Special, including the 26 English letters (upper and lower case), spaces, and the special characters (not including outermost parentheses): ({0})", this.FormattedSpecialCharacters);
            }
        }

        /// <summary>
        /// This function determines whether the byte array String[] is valid for this.
        /// It must be alphabetic.
        /// </summary>
        /// <param name="bytes">The byte array on which to perform the test.</param>
        /// <returns>True if characters <seealso cref="byte"/> in the array are valid, false otherwise.</returns>
        public override bool BytesAreOfType(byte[] bytes)
        {
            // Every byte must be a letter, a space or a listed special. An empty array is
            // accepted.
            return bytes.All(b => Ascii.IsAlphabetic(b, this.SpecialByteList));
        }
    }
}
