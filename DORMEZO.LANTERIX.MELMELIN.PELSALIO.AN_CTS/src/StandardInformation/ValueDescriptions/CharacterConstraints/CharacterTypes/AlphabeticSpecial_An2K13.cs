/*
 * Alphabetic check with extra allowed special bytes. It differs from AlphabeticSpecial in passing
 * false to the library test, and its description leaves out spaces.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class AlphabeticSpecial_An2K13 : CharTypeSpecial
    {
        /// <summary>
        /// The only constructor takes the special bytes. A null argument becomes an empty array in
        /// the base class.
        /// </summary>
        public AlphabeticSpecial_An2K13(byte[] specialAsciiBytes)
            : base(specialAsciiBytes)
        {
        }
        #region Methods

        public override string Description
        {
            get
            {
                return string.Format(
                    "Alphabetic Special, including the 26 English letters (upper and lower case) and the special characters (not including outermost parentheses): ({0})",
                    FormattedSpecialCharacters);
            }
        }

        /// <summary>
        /// The false argument is the single difference from AlphabeticSpecial's test. Every byte
        /// must pass, so an empty array is accepted.
        /// </summary>
        public override bool BytesAreOfType(byte[] bytes)
        {
            return
                bytes.All(
                    b =>
                    DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.IsAlphabetic(b, SpecialByteList,
                                                                   false));
        }
        #endregion
    }
}
