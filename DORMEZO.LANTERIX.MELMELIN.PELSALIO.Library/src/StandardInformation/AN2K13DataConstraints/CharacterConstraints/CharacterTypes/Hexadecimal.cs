/*
 * Accepts bytes only when every byte passes Ascii.IsHex; the description lists uppercase A–F.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Character type 'Hexadecimal'
    /// </summary>
    public class Hexadecimal:CharacterType
    {
        public override string Description
        {
            get { return "Hexadecimal, including numeric digits 0 through 9 and the uppercase English letters A through F"; }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            // The method group is passed straight to All; an empty array passes.
            return bytes.All(Ascii.IsHex);
        }
    }
}
