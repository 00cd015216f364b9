/*
 * Character type that accepts a byte array only when each byte passes Ascii.IsAlphabetic; an empty
 * array passes, since All is true when there are no elements.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    public class Alphabetic:CharacterType
    {
        public override string Description { get { return "Alphabetic, including the 26 English letters (upper and lower case) and spaces"; } }

        public override bool BytesAreOfType(byte[] bytes)
        {
            return bytes.All(b => Ascii.IsAlphabetic(b));
        }
    }
}
