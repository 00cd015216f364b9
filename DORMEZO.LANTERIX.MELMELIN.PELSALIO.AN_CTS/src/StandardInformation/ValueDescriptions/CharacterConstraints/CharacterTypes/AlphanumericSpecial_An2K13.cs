/*
 * Alphanumeric check that also allows the special bytes from CharTypeSpecial. It passes false to
 * the library test, and its description names letters, digits and the listed specials but no
 * spaces.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class AlphanumericSpecial_An2K13 : CharTypeSpecial
    {
        /// <summary>
        /// The special bytes go to the base constructor, which replaces null with an empty array.
        /// </summary>
        public AlphanumericSpecial_An2K13(byte[] specialAsciiBytes)
            : base(specialAsciiBytes)
        {
        }
        #region Methods

        public override string Description
        {
            get
            {
                return string.Format(
                    "Alphanumeric Special, including the 26 English letters (upper and lower case), numeric digits 0 through 9, and the special characters (not including outermost parentheses): ({0})",
                    FormattedSpecialCharacters);
            }
        }

        /// <summary>
        /// Each byte must pass the library test against SpecialByteList with false. An empty array
        /// passes, since All is true on no elements.
        /// </summary>
        public override bool BytesAreOfType(byte[] bytes)
        {
            return
                bytes.All(
                    b =>
                    DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.IsAlphaNumeric(b, SpecialByteList,
                                                                      false));
        }
        #endregion
    }
}
