/*
 * Digit check widened by the special bytes in the CharTypeSpecial base. For example, it can be
 * built with NegativeDecimalSpecialChars to accept a dash and a period.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Character type 'Numeric Special'
    /// </summary>
    public class NumericSpecial:CharTypeSpecial
    {
        public NumericSpecial() { }
        public NumericSpecial(byte[] specialAsciiBytes) : base(specialAsciiBytes) { }

        public override string Description
        {
            get { return string.Format("Numeric Special, including numeric digits 0 through 9 and the special characters (not including outermost parentheses): ({0})", FormattedSpecialCharacters); }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            // With a dash and period list, "-1.5" passes byte by byte, but "1e5" fails on the e.
            return bytes.All(b => Ascii.IsNumeric(b, SpecialByteList));
        }
    }
}
