/*
 * Base for character types whose allowed set is extended by a list of extra byte values.
 * Subclasses read SpecialByteList in their checks and FormattedSpecialCharacters in their
 * descriptions. The static methods return ready-made special lists to pass to subclass
 * constructors.
 */
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Special character type - all types that accepts special characters derive from this base type.
    /// </summary>
    public abstract class CharTypeSpecial : CharacterType
    {
        // These are the ASCII values for all special characters from AN2K13 Part 2 Section 2.3.6
        private byte[] _specialByteList;
        /// <summary>
        /// Starting from an empty array keeps SpecialByteList non-null for subclass checks and for
        /// the ToList call in SpecialCharList.
        /// </summary>
        public CharTypeSpecial() { SpecialByteList = new byte[0]; }
        public CharTypeSpecial(byte[] specialAsciiBytes)
        {
            // A null argument becomes an empty array, so no special bytes are added.
            SpecialByteList = specialAsciiBytes ?? new byte[0];
        }

        protected string FormattedSpecialCharacters
        {
            // Joins the characters with no separator, so the dash and period list formats as "-.".
            get { return SpecialCharList.Aggregate(string.Empty, (current, sValid) => current + sValid); }
        }

        protected List<string> SpecialCharList
        {
            // Converted again from the bytes on every read.
            get { return Ascii.StringListFromAscii(SpecialByteList.ToList()); }
        }


        protected byte[] SpecialByteList
        {
            get { return _specialByteList; }
            set { _specialByteList = value; }
        }

        /// <summary>
        /// Each of these methods returns a new array, so a caller that changes its copy does not
        /// affect other callers.
        /// </summary>
        public static byte[] NegativeDecimalSpecialChars()
        {
            return new byte[] { Ascii.AsciiDash, Ascii.AsciiPeriod };
        }

        public static byte[] PeriodSpecialChar()
        {
            return new byte[] { Ascii.AsciiPeriod };
        }

        public static byte[] DashSpecialChar()
        {
            return new byte[] { Ascii.AsciiDash };
        }

        /// <summary>
        /// Dash, colon, T and Z.
        /// </summary>
        public static byte[] UtcChars()
        {
            return new byte[] { Ascii.AsciiDash, Ascii.AsciiColon, Ascii.AsciiUpperT, Ascii.AsciiUpperZ };
        }
    }
}
