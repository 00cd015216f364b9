namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    using System.Linq;

    /// <summary>
    ///  This is a character type that can validate that an array
    ///  of bytes are alphanumeric.
    /// </summary>
    public class Alphanumeric : CharacterType
    {
        /// <summary>
        /// Gets a string describing this type.
        /// </summary>
        public override string Description
        {
            // This wording is shown to users and should stay in step with what
            // Ascii.IsAlphaNumeric accepts.
            get { return "Alphanumeric, including the 26 English letters (upper and lower case), spaces, and numeric digits 0 through 9"; }
        }

        /// <summary>
        /// This function determines whether the byte array String[] is valid for this.
        /// It must be alphanumeric.
        /// </summary>
        /// <param name="bytes">The byte array on which to perform the test.</param>
        /// <returns>True if characters <seealso cref="byte"/> in the array are valid, false otherwise.</returns>
        public override bool BytesAreOfType(byte[] bytes)
        {
            // All of an empty array is true, so an empty value passes this type.
            return bytes.All(b => Ascii.IsAlphaNumeric(b));
        }
    }
}
