namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// This class supplies a general character type that contains
    /// unicode text.
    /// </summary>
    public class Unicode : CharacterType
    {
        /// <summary>
        /// Gets a string describing this type.
        /// </summary>
        public override string Description
        {
            get { return "Unicode"; }
        }

        /// <summary>
        /// This function determines whether the byte array String[] is valid for this.
        /// It must be unicode.
        /// </summary>
        /// <param name="str">The byte array on which to perform the test.</param>
        /// <returns>True if characters <seealso cref="byte"/> in the array are valid, false otherwise.</returns>
        public override bool BytesAreOfType(byte[] str)
        {
            // All input is accepted at byte level.
            return true;
        }

        /// <summary>
        /// This function determines whether the string str is valid for this.
        /// It must be unicode.
        /// </summary>
        /// <param name="str">The string on which to perform the test.</param>
        /// <returns>True if the <seealso cref="string"/> is valid, false otherwise.</returns>
        public override bool StringIsOfType(string str)
        {
            // This is overridden so that characters above 127 are not rejected by the base
            // ASCII-only conversion.
            return true;
        }
    }
}
