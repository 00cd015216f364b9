namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This class is an abstract form for any type with special characters.
    /// It provides support for a list of special characters.
    /// </summary>
    public abstract class CharTypeSpecial : CharacterType
    {
        /// <summary>
        /// Gets the byte list of Ascii Special Characters <seealso cref="byte"/>.
        /// </summary>
        private byte[] specialByteList;

        /// <summary>
        /// Special Character byte definition for a negative Decimal.
        /// </summary>
        public static byte[] NegativeDecimalSpecialChars()
        {
            // These are the ASCII codes for '-' and '.'.
            return new byte[] { Ascii.AsciiDash, Ascii.AsciiPeriod };
        }

        /// <summary>
        /// Special Character byte definition for a Period.
        /// </summary>
        public static byte[] PeriodSpecialChar()
        {
            return new byte[] { Ascii.AsciiPeriod };
        }

        /// <summary>
        /// Special Character byte definition for a Dash.
        /// </summary>
        public static byte[] DashSpecialChar()
        {
            return new byte[] { Ascii.AsciiDash };
        }

        /// <summary>
        /// Bytes of UTC Chars.
        /// </summary>
        public static byte[] UtcChars()
        {
            // These are the ASCII codes for '-', ':', 'T' and 'Z'.
            return new byte[] { Ascii.AsciiDash, Ascii.AsciiColon, Ascii.AsciiUpperT, Ascii.AsciiUpperZ };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CharTypeSpecial"/> class with no special characters.
        /// </summary>
        public CharTypeSpecial()
        {
            this.SpecialByteList = new byte[0];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CharTypeSpecial"/> class.
        /// </summary>
        /// <param name="specialAsciiBytes">The special byte definitions <seealso cref="byte"/>.</param>
        public CharTypeSpecial(byte[] specialAsciiBytes)
        {
            // A null argument becomes an empty array, so callers may pass null to mean "no
            // specials".
            this.SpecialByteList = specialAsciiBytes ?? new byte[0];
        }

        /// <summary>
        ///  Gets the string representation of special characters.
        /// </summary>
        protected string FormattedSpecialCharacters
        {
            get
            {
                // Converts all strings in the special characters list into a single string to display to the user.
                return this.SpecialCharList.Aggregate(string.Empty, (current, sValid) => current + sValid);
            }
        }

        /// <summary>
        /// Gets the list of string valid special characters <seealso cref="string"/>.
        /// </summary>
        protected List<string> SpecialCharList
        {
            // Converts the list of bytes to a list of strings, if possible
            get
            {
                // This is recomputed on each access from the byte list, so changes to
                // SpecialByteList show up immediately.
                return Ascii.StringListFromAscii(this.SpecialByteList.ToList());
            }
        }

        /// <summary>
        /// Gets or sets the byte list of Ascii Special Characters <seealso cref="byte"/>.
        /// </summary>
        protected byte[] SpecialByteList
        {
            get { return this.specialByteList; }
            set { this.specialByteList = value; }
        }
    }
}
