/*
 * Alphanumeric check widened by the special bytes held in the CharTypeSpecial base. AsciiPrintable
 * derives from it to supply a fixed set of punctuation.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Character type 'Alphanumeric Special'
    /// </summary>
    public class AlphanumericSpecial:CharTypeSpecial
    {
        public AlphanumericSpecial() { }
        /// <summary>
        /// A null argument is replaced by an empty array in the base, so only letters and digits
        /// pass.
        /// </summary>
        public AlphanumericSpecial(byte[] specialAsciiBytes) : base(specialAsciiBytes) { }

        public override string Description
        {
            get { return string.Format("Alphanumeric Special, including the 26 English letters (upper and lower case), spaces, numeric digits 0 through 9, and the special characters (not including outermost parentheses): ({0})", FormattedSpecialCharacters); }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            // A byte passes if it is alphanumeric or in SpecialByteList; an empty input passes.
            return bytes.All(b => Ascii.IsAlphaNumeric(b, SpecialByteList));
        }
    }
}
