/*
 * Accepts bytes only when each passes Ascii.IsBase64; the description names the 65 allowed
 * characters.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Character type 'Base64'
    /// </summary>
    public class Base64:CharacterType
    {
        public override string Description
        {
            get { return "Base-64, including the 65 Characters made up of the 26 English letters (upper and lower case), numeric digits 0 through 9, and the special characters (not including outermost parentheses): (/+=)"; }
        }
        public override bool BytesAreOfType(byte[] bytes)
        {
            // The check is per byte, so padding position and total length are not tested here; an
            // empty array passes.
            return bytes.All(b => Ascii.IsBase64(b));
        }
    }
}
