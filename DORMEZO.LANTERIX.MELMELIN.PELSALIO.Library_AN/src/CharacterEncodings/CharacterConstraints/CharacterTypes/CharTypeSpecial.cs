/*
 * Gives character types a list of extra allowed bytes and builds the text that describes them. It
 * then defines the alphabetic and alphanumeric types that use this list, and two plain types that
 * do not. Each constructor stores its bytes in SpecialByteList with duplicates removed. Each
 * subclass's BytesAreOfType passes that list to an Ascii test, together with a flag that is true
 * in the plain variants and false in the An2K13 ones. Description reads the same list on every
 * call through SpecialCharList and FormattedSpecialCharacters, so it reflects any later change to
 * the property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes
{
    public abstract class CharTypeSpecial : CharacterType
    {
        #region Public Properties

        /// <summary>
        /// The public setter stores the array as given; only the constructors apply Distinct.
        /// </summary>
        public byte[] SpecialByteList { get; set; }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Joins SpecialCharList with one space between items and none at the ends, so entries "-"
        /// and "." give "- .". An empty list gives an empty string, and the description's
        /// parentheses are then empty.
        /// </summary>
        protected string FormattedSpecialCharacters
        {
            get
            {
                var returnString = new StringBuilder();
                for (int i = 0; i < SpecialCharList.Count; i++)
                {
                    if (i != 0)
                    {
                        returnString.Append(" ");
                    }
                    returnString.Append(SpecialCharList[i]);
                }
                return returnString.ToString();
            }
        }

        /// <summary>
        /// Recomputed from SpecialByteList on every read. If null is assigned through the setter,
        /// ToList throws ArgumentNullException here.
        /// </summary>
        protected List<string> SpecialCharList
        {
            get
            {
                return PELSALIO.Library.Ascii.StringListFromAscii(SpecialByteList.ToList(), true, true);
            }
        }

        #endregion

        #region Protected Constructors

        /// <summary>
        /// The parameterless constructors of the subclasses come here and start with no special
        /// bytes.
        /// </summary>
        protected CharTypeSpecial()
        {
            SpecialByteList = new byte[] { };
        }

        protected CharTypeSpecial(byte[] specialAsciiBytes)
        {
            // A null array becomes empty, and repeated bytes keep their first position: {0x2D,
            // 0x2E, 0x2D} is stored as {0x2D, 0x2E}.
            SpecialByteList = (specialAsciiBytes ?? new byte[] { }).Distinct().ToArray();
        }

        protected CharTypeSpecial(String specialChars)
        {
            byte[] asciiBytes;
            // If CharactersInStringToAsciiBytes reports failure, no special bytes are kept at all,
            // not even the part that did convert.
            SpecialByteList = ((!PELSALIO.Library.Ascii.CharactersInStringToAsciiBytes(specialChars, out asciiBytes)) ? (new byte[] { }) : asciiBytes).Distinct().ToArray();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Each of these helpers returns a new array on every call, so a caller may change the
        /// result without affecting later calls or other types.
        /// </summary>
        public static byte[] DashSpecialChar()
        {
            return new[] { PELSALIO.Library.Ascii.AsciiDash };
        }

        public static byte[] NegativeDecimalSpecialChars()
        {
            return new[] { PELSALIO.Library.Ascii.AsciiDash, PELSALIO.Library.Ascii.AsciiPeriod };
        }

        public static byte[] PeriodSpecialChar()
        {
            return new[] { PELSALIO.Library.Ascii.AsciiPeriod };
        }

        public static byte[] UtcChars()
        {
            return new[] { PELSALIO.Library.Ascii.AsciiDash, PELSALIO.Library.Ascii.AsciiColon, PELSALIO.Library.Ascii.AsciiUpperT, PELSALIO.Library.Ascii.AsciiUpperZ };
        }

        #endregion
    }

    /// <summary>
    /// Alphabetic test with special bytes, passing true as Alphabetic does; its description also
    /// mentions spaces.
    /// </summary>
    public class AlphabeticSpecial : CharTypeSpecial
    {
        #region Public Properties

        public override string Description
        {
            get
            {
                return String.Format("Alphabetic Special, including the 26 English letters (upper and lower case), spaces, and the following special characters separated by spaces and not including the outermost parentheses (non-printable characters and spaces are shown as 7-bit ASCII Hex values): ({0})", FormattedSpecialCharacters);
            }
        }

        #endregion

        #region Public Constructors

        public AlphabeticSpecial() : base() {}

		public AlphabeticSpecial(byte[] specialAsciiBytes) : base(specialAsciiBytes) {}

        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            // Every byte must pass IsAlphabetic with SpecialByteList. An empty array gives true.
            return bytes.ToList().All(b => PELSALIO.Library.Ascii.IsAlphabetic(b, SpecialByteList, true));
        }

        #endregion
    }

    /// <summary>
    /// Passes false where AlphabeticSpecial passes true, and its description leaves spaces out.
    /// Unlike AlphabeticSpecial, it can also take its special bytes as a string.
    /// </summary>
    public class AlphabeticSpecial_An2K13 : CharTypeSpecial
    {
        #region Public Properties

        public override string Description
        {
            get
            {
                return String.Format("Alphabetic Special, including the 26 English letters (upper and lower case) and the following special characters separated by spaces and not including the outermost parentheses (non-printable characters and spaces are shown as 7-bit ASCII Hex values): ({0})", FormattedSpecialCharacters);
            }
        }

        #endregion
        
        #region Public Constructors

		public AlphabeticSpecial_An2K13(byte[] specialAsciiBytes) : base(specialAsciiBytes) {}

		public AlphabeticSpecial_An2K13(String specialChars) : base(specialChars) {}

        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            return bytes.ToList().All(b => PELSALIO.Library.Ascii.IsAlphabetic(b, SpecialByteList, false));
        }

        #endregion
    }

    /// <summary>
    /// Plain alphabetic test with the flag false and no special bytes.
    /// </summary>
    public class Alphabetic_An2K13 : CharacterType
    {
        #region Public Properties

        public override string Description
        {
            get
            {
                return "Alphabetic, including the 26 English letters (upper and lower case)";
            }
        }

        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            return bytes.ToList().All(b => PELSALIO.Library.Ascii.IsAlphabetic(b, false));
        }

        #endregion
    }

    /// <summary>
    /// Same test as Alphanumeric_An2K13 except that it passes true; its description adds spaces.
    /// </summary>
    public class Alphanumeric : CharacterType
    {
        #region Public Properties

        public override string Description
        {
            get
            {
                return "Alphanumeric, including the 26 English letters (upper and lower case), spaces, and numeric digits 0 through 9";
            }
        }

        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            return bytes.ToList().All(b => PELSALIO.Library.Ascii.IsAlphaNumeric(b, true));
        }

        #endregion
    }

    /// <summary>
    /// Base class of AsciiPrintable, which hands it the printable punctuation as special bytes.
    /// </summary>
    public class AlphanumericSpecial : CharTypeSpecial
    {
        #region Public Properties

        public override string Description
        {
            get
            {
                return String.Format("Alphanumeric Special, including the 26 English letters (upper and lower case), spaces, numeric digits 0 through 9, and the following special characters separated by spaces and not including the outermost parentheses (non-printable characters and spaces are shown as 7-bit ASCII Hex values): ({0})", FormattedSpecialCharacters);
            }
        }

        #endregion

        #region Public Constructors

		public AlphanumericSpecial() : base() {}

		public AlphanumericSpecial(byte[] specialAsciiBytes) : base(specialAsciiBytes) {}

        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            // Every byte must be a letter, a digit or in SpecialByteList under the true flag.
            // AsciiPrintable inherits this check unchanged.
            return bytes.ToList().All(b => PELSALIO.Library.Ascii.IsAlphaNumeric(b, SpecialByteList, true));
        }

        #endregion
    }
}
