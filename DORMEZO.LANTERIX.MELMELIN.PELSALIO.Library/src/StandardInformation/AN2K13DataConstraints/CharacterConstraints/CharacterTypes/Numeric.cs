/*
 * Accepts bytes only when each passes Ascii.IsNumeric.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Character type 'Numeric'
    /// </summary>
    public class Numeric:CharacterType
    {
        public override string Description
        {
            get { return "Numeric, including numeric digits 0 through 9"; }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            // Returns true for an empty array.
            return bytes.All(Ascii.IsNumeric);
        }
    }
}
