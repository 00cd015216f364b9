/*
 * Alphabetic check that also admits the special bytes held by the CharTypeSpecial base. The
 * description lists those bytes through FormattedSpecialCharacters.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Character type 'Alphabetic Special'
    /// </summary>
    public class AlphabeticSpecial:CharTypeSpecial
    {
        public AlphabeticSpecial() { }
        /// <summary>
        /// A null array becomes an empty list in the base constructor, which leaves plain
        /// alphabetic behaviour.
        /// </summary>
        public AlphabeticSpecial(byte[] specialAsciiBytes) : base(specialAsciiBytes) { }

        public override string Description
        {
            get { return string.Format("Alphabetic Special, including the 26 English letters (upper and lower case), spaces, and the special characters (not including outermost parentheses): ({0})", FormattedSpecialCharacters); }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            // Each byte must pass the alphabetic test or be in SpecialByteList; an empty array
            // passes.
            return bytes.All(b => Ascii.IsAlphabetic(b, SpecialByteList));
        }
    }
}
