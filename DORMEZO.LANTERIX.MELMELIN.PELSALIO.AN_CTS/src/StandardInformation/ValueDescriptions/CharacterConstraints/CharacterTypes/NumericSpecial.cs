/*
 * Numeric check that also allows the special bytes held by CharTypeSpecial. Its Description lists
 * those bytes between parentheses after the digits.
 */
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class NumericSpecial : CharTypeSpecial
    {
        #region Constructors
        public NumericSpecial()
        {
        }

        /// <summary>
        /// The special bytes go to the base constructor, where null becomes an empty array that
        /// allows digits alone.
        /// </summary>
        public NumericSpecial(byte[] specialAsciiBytes)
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
                    "Numeric Special, including numeric digits 0 through 9 and the special characters (not including outermost parentheses): ({0})",
                    FormattedSpecialCharacters);
            }
        }

        /// <summary>
        /// Each byte goes to the library numeric test together with SpecialByteList. Every byte
        /// must pass, so an empty array passes.
        /// </summary>
        public override bool BytesAreOfType(byte[] bytes)
        {
            return
                bytes.All(b => DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.IsNumeric(b, SpecialByteList));
        }
        #endregion
    }
}
