/*
 * Accepts bytes only when every byte passes the library numeric test. An empty array passes.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class Numeric : CharacterType
    {
        public override string Description
        {
            get { return "Numeric, including numeric digits 0 through 9"; }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            return bytes.All(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.IsNumeric);
        }
    }
}
