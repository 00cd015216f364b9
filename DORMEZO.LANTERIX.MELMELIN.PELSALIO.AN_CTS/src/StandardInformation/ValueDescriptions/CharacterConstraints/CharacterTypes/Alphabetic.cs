/*
 * Accepts bytes only when each passes the library alphabetic test with true, unlike the An2K13
 * variant, which passes false and whose description leaves out spaces.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class Alphabetic : CharacterType
    {
        public override string Description
        {
            get { return "Alphabetic, including the 26 English letters (upper and lower case) and spaces"; }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            // An empty array passes, because All is true when there are no elements.
            return bytes.All(b => DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.IsAlphabetic(b, true));
        }
    }
}
