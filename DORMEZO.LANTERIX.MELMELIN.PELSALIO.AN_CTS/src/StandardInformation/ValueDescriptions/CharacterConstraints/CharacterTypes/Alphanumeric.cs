/*
 * Accepts bytes only when every byte passes the library alphanumeric test with true, which pairs
 * with a description that includes spaces. An empty array passes because All is true on no
 * elements.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class Alphanumeric : CharacterType
    {
        public override string Description
        {
            get { return "Alphanumeric, including the 26 English letters (upper and lower case), spaces, and numeric digits 0 through 9"; }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            return bytes.All(b => DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.IsAlphaNumeric(b, true));
        }
    }
}
