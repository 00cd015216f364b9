/*
 * Holds two digit checks. Numeric takes only bytes that pass Ascii.IsNumeric. NumericSpecial also
 * lets through the bytes in its SpecialByteList, such as the dash and period that
 * CharTypeSpecial.NegativeDecimalSpecialChars returns.
 */
using System;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes
{
    public class Numeric : CharacterType
    {
        #region Public Properties

        public override string Description
        {
            get
            {
                return "Numeric, including numeric digits 0 through 9";
            }
        }

        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            // Every byte must pass IsNumeric. An empty array gives true.
            return bytes.ToList().All(PELSALIO.Library.Ascii.IsNumeric);
        }


        #endregion
    }

    public class NumericSpecial : CharTypeSpecial
    {
        #region Public Properties

        public override string Description
        {
            get
            {
                return String.Format("Numeric Special, including numeric digits 0 through 9 and the following special characters separated by spaces and not including the outermost parentheses (non-printable characters and spaces are shown as 7-bit ASCII Hex values): ({0})", FormattedSpecialCharacters);
            }
        }

        #endregion

        #region Public Constructors

		/// <summary>
		/// Starts with an empty SpecialByteList.
		/// </summary>
		public NumericSpecial() : base() {}

		public NumericSpecial(byte[] specialAsciiBytes) : base(specialAsciiBytes) {}

        /// <summary>
        /// If the string cannot be converted to ASCII bytes, the base constructor leaves
        /// SpecialByteList empty.
        /// </summary>
        public NumericSpecial(String specialChars) : base(specialChars) {}

        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            // Uses the IsNumeric overload that also takes SpecialByteList. With
            // NegativeDecimalSpecialChars as the list, every byte of "-12.5" is either a digit or
            // one of the two special bytes.
            return bytes.ToList().All(b => PELSALIO.Library.Ascii.IsNumeric(b, SpecialByteList));
        }


        #endregion
    }
}
