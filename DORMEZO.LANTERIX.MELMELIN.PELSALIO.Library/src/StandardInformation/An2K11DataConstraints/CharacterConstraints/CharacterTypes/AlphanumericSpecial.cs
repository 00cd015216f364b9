namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    using System.Linq;

    /// <summary>
    /// This class is a character type that can
    /// accept a list of special characters to its matching
    /// definitions, or it contains a blank list.
    /// </summary>
    public class AlphanumericSpecial : CharTypeSpecial
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlphanumericSpecial"/> class with no special characters.
        /// </summary>
        public AlphanumericSpecial()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlphanumericSpecial"/> class with custom special characters.
        /// </summary>
        /// <param name="specialAsciiBytes">The list of bytes containing the special characters <seealso cref="byte"/>.</param>
        public AlphanumericSpecial(byte[] specialAsciiBytes)
            : base(specialAsciiBytes)
        {
        }

        /// <summary>
        /// Gets a string describing this type.
        /// </summary>
        public override string Description
        {
            // The description is built at each access so it reflects the current special
            // characters.
            get { return string.Format("Alphanumeric Special, including the 26 English letters (upper and lower case), spaces, numeric digits 0 through 9, and the special characters (not including outermost parentheses): ({0})", this.FormattedSpecialCharacters); }
        }

        /// <summary>
        /// This function determines whether the byte array String[] is valid for this.
        /// It must be alphanumeric special.
        /// </summary>
        /// <param name="bytes">The byte array on which to perform the test.</param>
        /// <returns>True if characters <seealso cref="byte"/> in the array are valid, false otherwise.</returns>
        public override bool BytesAreOfType(byte[] bytes)
        {
            // The special list is passed per byte. With no specials, only letters, digits and
            // space pass.
            return bytes.All(b => Ascii.IsAlphaNumeric(b, this.SpecialByteList));
        }
    }
}
