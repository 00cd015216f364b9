/*
 * Base class for character types that allow an extra set of special bytes. The derived classes
 * test each byte against SpecialByteList. FormattedSpecialCharacters joins the special characters
 * into one string for their Description text. Static helpers build common special byte sets to
 * pass to the constructors.
 */
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public abstract class CharTypeSpecial : CharacterType
    {
        #region Fields
        private byte[] specialByteList;

        protected string FormattedSpecialCharacters
        {
            get
            {
                // Joins the strings with no separator, so two special bytes give a two-character
                // string inside the description parentheses.
                string fullString = SpecialCharList.Aggregate(string.Empty, (current, sValid) => current + sValid);
                return fullString;
            }
        }

        protected List<string> SpecialCharList
        {
            get
            {
                // Converts the stored bytes to one string each through the library, built again on
                // every read.
                return DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.StringListFromAscii(SpecialByteList.ToList());
            }
        }
        #endregion

        #region Constructors
        public CharTypeSpecial()
        {
        }

        public CharTypeSpecial(byte[] specialAsciiBytes)
        {
            // A null argument becomes an empty array, so the derived checks then allow no special
            // bytes.
            SpecialByteList = specialAsciiBytes ?? new byte[0];
        }
        #endregion

        #region Properties

        public byte[] SpecialByteList
        {
            get { return specialByteList; }
            set { specialByteList = value; }
        }
        #endregion

        #region Self-Generating Values

        /// <summary>
        /// Each of these helpers returns a new array on every call, so changing one returned array
        /// does not affect later calls.
        /// </summary>
        public static byte[] NegativeDecimalSpecialChars()
        {
            return new byte[] { 45, 46 };
        }

        public static byte[] PeriodSpecialChar()
        {
            return new byte[] { 46 };
        }

        public static byte[] DashSpecialChar()
        {
            return new byte[] { 45 };
        }

        public static byte[] UtcChars()
        {
            return new byte[] { 45, 58, 84, 90 };
        }

        #endregion
    }
}
