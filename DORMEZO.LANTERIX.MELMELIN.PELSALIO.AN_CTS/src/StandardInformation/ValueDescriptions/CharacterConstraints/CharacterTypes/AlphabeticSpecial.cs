/*
 * Alphabetic check that also allows the special bytes held by CharTypeSpecial, and whose
 * Description lists those special characters between parentheses.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class AlphabeticSpecial : CharTypeSpecial
    {
        #region Constructors
        public AlphabeticSpecial()
        {
        }

        /// <summary>
        /// The bytes are passed to the base constructor, which stores an empty array in place of
        /// null.
        /// </summary>
        public AlphabeticSpecial(byte[] specialAsciiBytes)
            : base(specialAsciiBytes)
        {
        }
        #endregion

        #region Methods

        public override string Description
        {
            get
            {
                return string.Format(
                    "Alphabetic Special, including the 26 English letters (upper and lower case), spaces, and the special characters (not including outermost parentheses): ({0})",
                    FormattedSpecialCharacters);
            }
        }

        /// <summary>
        /// Each byte must pass the library test against SpecialByteList with true, matching the
        /// description that includes spaces. An empty array is accepted.
        /// </summary>
        public override bool BytesAreOfType(byte[] bytes)
        {
            return
                bytes.All(b => DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.IsAlphabetic(b, SpecialByteList, true));
        }
        #endregion
    }
}
