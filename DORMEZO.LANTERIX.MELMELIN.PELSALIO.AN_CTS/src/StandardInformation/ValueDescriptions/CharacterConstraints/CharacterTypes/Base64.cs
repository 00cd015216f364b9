/*
 * Accepts bytes only when each passes the library Base64 test, given as a method group.
 */
using System.Linq;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class Base64 : CharacterType
    {
        public override string Description
        {
            get { return "Base-64, including the 65 Characters made up of the 26 English letters (upper and lower case), numeric digits 0 through 9, and the special characters (not including outermost parentheses): (/+=)"; }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            // Checks each byte on its own and not the length or padding position, so an empty
            // array passes.
            return bytes.All(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.IsBase64);
        }
    }
}
