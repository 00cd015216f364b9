/*
 * Checks that bytes fall in the Base-64 alphabet. Two flags fixed at construction can also let
 * line breaks and other whitespace through. The flags feed both the per-byte test in
 * BytesAreOfType and the note added to Description. Separate helpers report whether data holds
 * line breaks, or whitespace other than line breaks, for byte arrays or for strings.
 */
using System;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes
{
    public class Base64 : CharacterType
    {
        #region Public Properties

        /// <summary>
        /// Protected setters, so these flags are set by the constructor or by a subclass only.
        /// </summary>
        public bool AllowNewLines { get; protected set; }

        public bool AllowWhiteSpace { get; protected set; }

        public override string Description
        {
            get
            {
                // The note is empty when both flags are false. Otherwise it names whitespace,
                // newline, or both, to match the flags passed to IsBase64.
                return String.Format("Base-64, including the 65 Characters made up of the 26 English letters (upper and lower case), numeric digits 0 through 9, and the following special characters separated by spaces and not including the outermost parentheses: (/ + =){0}", (!AllowNewLines && !AllowWhiteSpace) ? String.Empty : String.Format(". NOTE: {0} characters are not valid Base-64 values, but are ignored for this test to allow for more readable formatting of the data", AllowWhiteSpace ? (AllowNewLines ? "whitespace and newline" : "whitespace") : "newline"));
            }
        }

        #endregion

        #region Public Constructors

        public Base64(bool allowNewLines = false, bool allowWhiteSpace = false)
        {
            AllowNewLines = allowNewLines;
            AllowWhiteSpace = allowWhiteSpace;
        }

        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            // Every byte must pass IsBase64 with the two flags. An empty array passes.
            return bytes.ToList().All(b => PELSALIO.Library.Ascii.IsBase64(b, AllowNewLines, AllowWhiteSpace));
        }

        public bool ContainsLineBreaks(byte[] bytes)
        {
            return bytes.Any(PELSALIO.Library.Ascii.IsLineBreak);
        }

        public bool ContainsLineBreaks(string str)
        {
            // The string is first turned into bytes by GetByteListFromString, which stops at the
            // first code point above 127, so a break after such a character is not seen. The same
            // holds for the whitespace helper below.
            return GetByteListFromString(str).Any(PELSALIO.Library.Ascii.IsLineBreak);
        }

        public bool ContainsWhiteSpaceExcludingLineBreaks(byte[] bytes)
        {
            return bytes.Any(PELSALIO.Library.Ascii.IsWhiteSpaceNoLineBreaks);
        }

        public bool ContainsWhiteSpaceExcludingLineBreaks(string str)
        {
            return GetByteListFromString(str).Any(PELSALIO.Library.Ascii.IsWhiteSpaceNoLineBreaks);
        }

        #endregion
    }
}
