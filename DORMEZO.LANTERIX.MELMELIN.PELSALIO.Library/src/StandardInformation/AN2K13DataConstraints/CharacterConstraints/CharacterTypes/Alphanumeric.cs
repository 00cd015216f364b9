/*
 * Accepts bytes only when each one passes Ascii's alphanumeric test.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Character type 'Alphanumeric'
    /// </summary>
    public class Alphanumeric:CharacterType
    {
        public override string Description
        {
            get { return "Alphanumeric, including the 26 English letters (upper and lower case), spaces, and numeric digits 0 through 9"; }
        }
        public override bool BytesAreOfType(byte[] bytes)
        {
            // Returns true for an empty array, because All holds trivially.
            return bytes.All(b => Ascii.IsAlphaNumeric(b));
        }
    }
}
