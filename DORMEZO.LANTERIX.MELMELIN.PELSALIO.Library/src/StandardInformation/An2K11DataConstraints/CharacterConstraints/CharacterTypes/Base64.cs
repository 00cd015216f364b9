namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    using System.Linq;

    /// <summary>
    /// This class provides a character type that can validated that
    /// a byte[] array contains base-64 text from the
    /// PELSALIO SP 500-290 Type-15 Binary Written Signature Record standard.
    /// </summary>
    public class Base64 : CharacterType
    {
        /// <summary>
        /// Gets a string describing this type.
        /// </summary>
        public override string Description
        {
            get { return "Base-64, including the 65 Characters made up of the 26 English letters (upper and lower case), numeric digits 0 through 9, and the special characters (not including outermost parentheses): (/+=)"; }
        }

        /// <summary>
        /// This function determines whether the byte array String[] is valid for this.
        /// It must be base64.
        /// </summary>
        /// <param name="bytes">The byte array on which to perform the test.</param>
        /// <returns>True if characters <seealso cref="byte"/> in the array are valid, false otherwise.</returns>
        public override bool BytesAreOfType(byte[] bytes)
        {
            // Only the character set is checked. Length and padding placement are not, and an
            // empty array passes.
            return bytes.All(b => Ascii.IsBase64(b));
        }
    }
}
