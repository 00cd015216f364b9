namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    using System.Linq;

    /// <summary>
    ///  This class is a character type that can validate that an array
    ///  of bytes are hexadecimal.
    /// </summary>
    public class Hexadecimal : CharacterType
    {
        /// <summary>
        /// Gets a string describing this type.
        /// </summary>
        public override string Description
        {
            get { return "Hexadecimal, including numeric digits 0 through 9 and the uppercase English letters A through F"; }
        }

        /// <summary>
        /// This function determines whether the byte array String[] is valid for this.
        /// It must be hexadecimal.
        /// </summary>
        /// <param name="bytes">The byte array on which to perform the test.</param>
        /// <returns>True if characters <seealso cref="byte"/> in the array are valid, false otherwise.</returns>
        public override bool BytesAreOfType(byte[] bytes)
        {
            // The description states uppercase A through F only. Ascii.IsHex decides whether
            // lowercase is accepted.
            return bytes.All(Ascii.IsHex);
        }
    }
}
