/*
 * Accepts a byte sequence only if every byte passes the alphabetic test in Ascii.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Character type 'Alphabetic'
    /// </summary>
    public class Alphabetic:CharacterType
    {
        public override string Description
        {
            get { return "Alphabetic, including the 26 English letters (upper and lower case) and spaces"; }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            // All returns true for an empty array, so zero bytes count as alphabetic.
            return bytes.All(b => Ascii.IsAlphabetic(b));
        }
    }
}
