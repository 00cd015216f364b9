/*
 * Accepts bytes only when every byte passes the library alphabetic test with false. The
 * description, unlike Alphabetic's, names no spaces. An empty array passes.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class Alphabetic_An2K13 : CharacterType
    {
        public override string Description
        {
            get { return "Alphabetic, including the 26 English letters (upper and lower case)"; }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            return
                bytes.All(b => DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.IsAlphabetic(b, false));
        }
    }
}
