/*
 * Accepts bytes only when each passes the library hex test. An empty array passes, since All is
 * true on no elements.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class Hexadecimal : CharacterType
    {
        public override string Description
        {
            get { return "Hexadecimal, including numeric digits 0 through 9 and the uppercase English letters A through F"; }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            return bytes.All(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.IsHex);
        }
    }
}
