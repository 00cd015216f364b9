/*
 * Base class for the character-type checks. Each subclass gives a Description and a BytesAreOfType
 * test. StringIsOfType turns a string into bytes and then calls that test, so most subclasses only
 * define the byte rule.
 */
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Standards;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public abstract class CharacterType
    {
        #region Properties
        public abstract string Description { get; }
        #endregion

        #region Methods

        public abstract bool BytesAreOfType(byte[] bytes);

        /// <summary>
        /// Checks to see if a whole string is of a certain type.
        /// </summary>
        /// <param name="str">String to check.</param>
        /// <returns></returns>
        public virtual bool StringIsOfType(string str)
        {
            // Stays empty for a null or empty string, so BytesAreOfType receives an empty array.
            var binary = new List<byte>();
            if (!string.IsNullOrEmpty(str))
            {
                // use the string values one by one
                var stringChars = str.ToList().Select(c => c.ToString(CultureInfo.InvariantCulture)).ToList();

                foreach (int codePoint in DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.CodePointValueFromStrings(stringChars))
                {
                    // Any code point outside 0 to 127 ends the check with false before
                    // BytesAreOfType runs, so values that do not fit in one byte are never
                    // truncated.
                    if (codePoint < 0 || codePoint > 127)
                    {
                        return false;
                    }
                    binary.Add((byte)codePoint);
                }
            }

            return BytesAreOfType(binary.ToArray());
        }
        #endregion

        /// <summary>
        /// Read once from the static when each instance is created, so a later change to
        /// NiemCts._standardInfo does not update existing instances.
        /// </summary>
        protected bool is2013 = NiemCts._standardInfo is AnsiPelsalioStandardInfo2013;
    }
}
