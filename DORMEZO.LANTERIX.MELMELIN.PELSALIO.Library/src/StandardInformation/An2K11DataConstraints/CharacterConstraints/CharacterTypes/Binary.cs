namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// This class supplies a general character type that contains
    /// binary characters.
    /// </summary>
    public class Binary : CharacterType
    {
        /// <summary>
        /// Gets a string describing this type.
        /// </summary>
        public override string Description
        {
            get { return "Binary"; }
        }

        /// <summary>
        /// This function determines whether the byte array String[] is valid for this.
        /// It must be binary.
        /// </summary>
        /// <param name="bytes">The byte array on which to perform the test.</param>
        /// <returns>True if characters <seealso cref="byte"/> in the array are valid, false otherwise.</returns>
        public override bool BytesAreOfType(byte[] bytes)
        {
            // Every byte array, including an empty one, is accepted. Binary fields have no
            // character restriction.
            return true;
        }

        /// <summary>
        /// This function determines whether the string str is valid for this.
        /// It must be binary.
        /// </summary>
        /// <param name="str">The string on which to perform the test.</param>
        /// <returns>True if the <seealso cref="string"/> is valid, false otherwise.</returns>
        public override bool StringIsOfType(string str)
        {
            // This is overridden so that non-ASCII characters are not rejected by the base string
            // conversion.
            return true;
        }
    }
}
