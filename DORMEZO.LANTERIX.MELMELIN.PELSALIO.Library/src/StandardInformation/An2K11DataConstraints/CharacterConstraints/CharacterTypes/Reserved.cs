namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This class supplies a character type that describes a reserved
    /// character type.
    /// </summary>
    public class Reserved : CharacterType
    {
        /// <summary>
        /// The codepoint value for reserved characters
        /// STX, ETX, FS, GS, RS, and US characters.
        /// </summary>
        public List<int> ReservedUnicodePoints = new List<int> { 2, 3, 28, 29, 30, 31 };

        /// <summary>
        /// Gets a string describing this type.
        /// </summary>
        public override string Description
        {
            get
            {
                return "PELSALIO SP 500-290 Reserved Characters, including characters marked as Reserved in Table 93";
            }
        }

        /// <summary>
        /// This function determines whether the byte array String[] is valid for this.
        /// It should be a reserved value.
        /// </summary>
        /// <param name="bytes">The byte array on which to perform the test.</param>
        /// <returns>True if characters <seealso cref="byte"/> in the array are valid, false otherwise.</returns>
        public override bool BytesAreOfType(byte[] bytes)
        {
            // Any rather than All: the array matches if it contains at least one reserved
            // separator or control byte. An empty array therefore returns false.
            return bytes.Any(Ascii.IsFsGsRsUs) || bytes.Any(Ascii.IsStxEtx);
        }
    }
}
