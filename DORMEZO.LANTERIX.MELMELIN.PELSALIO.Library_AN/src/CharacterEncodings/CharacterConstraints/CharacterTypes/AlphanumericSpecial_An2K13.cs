/*
 * Character type for letters, digits and a caller-chosen set of extra bytes. Its description
 * leaves out the space that AlphanumericSpecial mentions. The special bytes are stored by the
 * CharTypeSpecial base, and Description lists them through FormattedSpecialCharacters.
 */
using System;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes
{
    public class AlphanumericSpecial_An2K13 : CharTypeSpecial
    {
        #region Public Properties

        public override string Description
        {
            get
            {
                return String.Format("Alphanumeric Special, including the 26 English letters (upper and lower case), numeric digits 0 through 9, and the following special characters separated by spaces and not including the outermost parentheses (non-printable characters and spaces are shown as 7-bit ASCII Hex values): ({0})", FormattedSpecialCharacters);
            }
        }

        #endregion

        #region Public Constructors

		public AlphanumericSpecial_An2K13(byte[] specialAsciiBytes) : base(specialAsciiBytes) {}

		public AlphanumericSpecial_An2K13(String specialChars) : base(specialChars) {}

		#endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            // Each byte is tested against letters, digits and SpecialByteList with the final flag
            // false, where AlphanumericSpecial passes true. An empty array returns true.
            return bytes.ToList().All(b => PELSALIO.Library.Ascii.IsAlphaNumeric(b, SpecialByteList, false));
        }

        #endregion
    }
}
