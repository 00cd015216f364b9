namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    using System.Linq;

    /// <summary>
    /// This class determines the validity of a character array
    /// being numeric.
    /// </summary>
    public class Numeric : CharacterType
    {
        /// <summary>
        /// Gets a string describing this type.
        /// </summary>
        public override string Description
        {
            get { return "Numeric, including numeric digits 0 through 9"; }
        }

        /// <summary>
        /// This function determines whether the byte array String[] is valid for this.
        /// It must be Numeric.
        /// </summary>
        /// <param name="bytes">The byte array on which to perform the test.</param>
        /// <returns>True if characters <seealso cref="byte"/> in the array are valid, false otherwise.</returns>
        public override bool BytesAreOfType(byte[] bytes)
        {
            // This checks digits only, with no sign or decimal point. An empty array is accepted.
            return bytes.All(Ascii.IsNumeric);
        }
    }
}
