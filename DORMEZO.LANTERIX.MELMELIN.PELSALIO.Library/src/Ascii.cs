/*
 * Classifies, validates and converts ASCII data held as bytes. Named constants give the code
 * values. Single-byte IsX predicates test value ranges. AllX helpers apply one predicate to every
 * byte of an array and pass null or empty arrays. Most numeric conversions decode through ToString
 * with Encoding.ASCII and then call a framework TryParse, reporting success as a bool with the out
 * value left at 0 on failure. Every member is static, and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    public static class Ascii
    {
        public const byte AsciiNUL = 0;
        public const byte AsciiSOH = 1;
        public const byte AsciiStartOfText = 2;
        public const byte AsciiEndOfText = 3;
        public const byte AsciiEOT = 4;
        public const byte AsciiENQ = 5;
        public const byte AsciiACK = 6;
        public const byte AsciiBEL = 7; // Bell
        public const byte AsciiBS = 8; // Backspace
        public const byte AsciiHT = 9;
        public const byte AsciiLF = 10;
        public const byte AsciiVT = 11;
        public const byte AsciiFF = 12;
        public const byte AsciiCR = 13;
        public const byte AsciiSO = 14;
        public const byte AsciiSI = 15;
        public const byte AsciiDLE = 16;
        public const byte AsciiDC1 = 17;
        public const byte AsciiDC2 = 18;
        public const byte AsciiDC3 = 19;
        public const byte AsciiDC4 = 20;
        public const byte AsciiNAK = 21;
        public const byte AsciiSYN = 22;
        public const byte AsciiETB = 23;
        public const byte AsciiCAN = 24;
        public const byte AsciiEM = 25;
        public const byte AsciiSUB = 26;
        public const byte AsciiESC = 27;
        /// <summary>
        /// FS, GS, RS and US are the contiguous codes 28 through 31, which lets IsFsGsRsUs and
        /// IsGsRsUs use plain range tests instead of listing each value.
        /// </summary>
        public const byte AsciiFs = 28;
        public const byte AsciiGs = 29;
        public const byte AsciiRs = 30;
        public const byte AsciiUs = 31;
        public const byte AsciiSpace = 32;

        public const byte AsciiBang = 33;
        public const byte AsciiDash = 45;
        public const byte AsciiTilde = 126;

        /// <summary>
        /// Digits 48 through 57 are contiguous, so numeric checks compare against Ascii0 and Ascii9
        /// as an inclusive range.
        /// </summary>
        public const byte Ascii0 = 48;
        public const byte Ascii1 = 49;
        public const byte Ascii2 = 50;
        public const byte Ascii3 = 51;
        public const byte Ascii4 = 52;
        public const byte Ascii5 = 53;
        public const byte Ascii6 = 54;
        public const byte Ascii7 = 55;
        public const byte Ascii8 = 56;
        public const byte Ascii9 = 57;

        public const byte AsciiColon = 58;
        public const byte AsciiLeftCarrot = 60;
        public const byte AsciiEquals = 61;
        public const byte AsciiRightCarrot = 62;

        public const byte AsciiAt = 64;
        /// <summary>
        /// Only some letters have constants; the letter checks rely on A..Z (65..90) and a..z
        /// (97..122) being contiguous ranges.
        /// </summary>
        public const byte AsciiUpperA = 65;
        public const byte AsciiUpperC = 67;
        public const byte AsciiUpperD = 68;
        public const byte AsciiUpperF = 70;
        public const byte AsciiUpperG = 71;
        public const byte AsciiUpperI = 73;
        public const byte AsciiUpperM = 77;
        public const byte AsciiUpperN = 78;
        public const byte AsciiUpperO = 79;
        public const byte AsciiUpperT = 84;
        public const byte AsciiUpperX = 88;
        public const byte AsciiUpperZ = 90;
        public const byte AsciiLeftBracket = 91;
        public const byte AsciiBackSlash = 92;
        public const byte AsciiUnderscore = 95;
        public const byte AsciiBackTick = 96;

        public const byte AsciiLowerA = 97;
        public const byte AsciiLowerB = 98;
        public const byte AsciiLowerC = 99;
        public const byte AsciiLowerD = 100;
        public const byte AsciiLowerF = 102;
        public const byte AsciiLowerG = 103;
        public const byte AsciiLowerI = 105;
        public const byte AsciiLowerO = 111;
        public const byte AsciiLowerX = 120;
        public const byte AsciiLowerZ = 122;

        public const byte AsciiLeftBrace = 123;
        public const byte AsciiPipe = 124;
        public const byte AsciiDEL = 127;

        public const byte AsciiPeriod = 46;

        public const byte AsciiForwardSlash = 47;
        public const byte AsciiPlus = 43;
        public const byte AsciiComma = 44;

        /// <summary>
        /// A byte with bit 0x80 set is 128 or above and so outside 7-bit ASCII; for example 0xC3
        /// &amp; 0x80 gives 0x80, so an array containing 0xC3 returns false.
        /// </summary>
        public static bool All7Bit ( byte[] array )
        {
            return NullOrEmpty ( array ) || ( ( from byte b in array where ( b & 0x80 ) > 0 select b ).ToList ( ) ).Count ( ) == 0;
        }

        public static bool AllAlphaLowerCase ( byte[] array )
        {
            // Like the other All helpers, this collects the bytes that fail the predicate and
            // passes only when none do, so null and empty arrays return true.
            return NullOrEmpty ( array ) || ( ( from byte b in array where !IsAlphaLowerCase ( b ) select b ).ToList ( ) ).Count ( ) == 0;
        }

        public static bool AllAlphaNumeric ( byte[] array )
        {
            return NullOrEmpty ( array ) || ( ( from byte b in array where !IsAlphaNumeric ( b ) select b ).ToList ( ) ).Count ( ) == 0;
        }

        /// <summary>
        /// Bytes listed in special are accepted in addition to letters and digits; spaces also pass
        /// because IsAlphaNumeric is called with spacesAllowed left at true.
        /// </summary>
        public static bool AllAlphaNumeric ( byte[] array, byte[] special )
        {
            return NullOrEmpty ( array ) || ( ( from byte val in array where !IsAlphaNumeric ( val, special ) select val ).ToList ( ) ).Count ( ) == 0;
        }

        public static bool AllAlphaUpperCase ( byte[] array )
        {
            return NullOrEmpty ( array ) || ( ( from byte b in array where !IsAlphaUpperCase ( b ) select b ).ToList ( ) ).Count ( ) == 0;
        }

        /// <summary>
        /// A space (32) passes here because IsAlphabetic defaults spacesAllowed to true.
        /// </summary>
        public static bool AllAlphabetic ( byte[] array )
        {
            return NullOrEmpty ( array ) || ( ( from byte b in array where !IsAlphabetic ( b ) select b ).ToList ( ) ).Count ( ) == 0;
        }

        public static bool AllAlphabetic ( byte[] array, byte[] special )
        {
            return NullOrEmpty ( array ) || ( ( from byte val in array where !IsAlphabetic ( val, special ) select val ).ToList ( ) ).Count ( ) == 0;
        }

        /// <summary>
        /// IsCtrl excludes STX (2), ETX (3) and the separators 28..31, so an array holding any of
        /// those returns false.
        /// </summary>
        public static bool AllCtrlChar ( byte[] array )
        {
            return NullOrEmpty ( array ) || ( ( from byte b in array where !IsCtrl ( b ) select b ).ToList ( ) ).Count ( ) == 0;
        }

        /// <summary>
        /// Only uppercase A-F count as hex letters; for example "1a" fails because 97 is outside
        /// 65..70.
        /// </summary>
        public static bool AllHex ( byte[] array )
        {
            return NullOrEmpty ( array ) || ( ( from byte b in array where !IsHex ( b ) select b ).ToList ( ) ).Count ( ) == 0;
        }

        public static bool AllHex ( byte[] array, byte[] special )
        {
            return NullOrEmpty ( array ) || ( ( from byte val in array where !IsHex ( val, special ) select val ).ToList ( ) ).Count ( ) == 0;
        }

        /// <summary>
        /// Declared with this, so it can also be called as an extension method on byte arrays.
        /// </summary>
        public static bool AllNumeric ( this byte[] array )
        {
            return NullOrEmpty ( array ) || ( ( from byte b in array where !IsNumeric ( b ) select b ).ToList ( ) ).Count ( ) == 0;
        }

        public static bool AllNumeric ( byte[] array, byte[] special )
        {
            return NullOrEmpty ( array ) || ( ( from byte val in array where !IsNumeric ( val, special ) select val ).ToList ( ) ).Count ( ) == 0;
        }

        public static bool AllPrintableAscii ( byte[] array )
        {
            return NullOrEmpty ( array ) || ( ( from byte b in array where !IsPrintableAscii ( b ) select b ).ToList ( ) ).Count ( ) == 0;
        }

        public static bool AllPrintableAscii ( byte[] array, byte[] special )
        {
            return NullOrEmpty ( array ) || ( ( from byte val in array where !IsPrintableAscii ( val, special ) select val ).ToList ( ) ).Count ( ) == 0;
        }

        /// <summary>
        /// Accepts printable characters plus the unit separator (31) and record separator (30).
        /// </summary>
        public static bool AllPrintableAsciiUsRs ( byte[] array )
        {
            return NullOrEmpty ( array ) || ( ( from byte b in array where !IsPrintableAsciiUsRs ( b ) select b ).ToList ( ) ).Count ( ) == 0;
        }

        public static bool AllPrintableAsciiUsRsGs ( byte[] array )
        {
            return NullOrEmpty ( array ) || ( ( from byte b in array where !IsPrintableAsciiUsRsGs ( b ) select b ).ToList ( ) ).Count ( ) == 0;
        }

        /// <summary>
        /// Runs the AllHex check before parsing, so only digits and uppercase A-F reach
        /// uint.TryParse; "1F" gives 31. More than eight significant hex digits overflows uint, and
        /// the method then returns false with hexValue 0.
        /// </summary>
        public static bool AsciiBytesToNumber ( byte[] array, out uint hexValue )
        {
            // array that contains ASCII representation of Hex value

            hexValue = 0;
            if ( NullOrEmpty ( array ) || !AllHex ( array ) )
            {
                return false;
            }

            var hexString = ToString ( array );
            if ( !uint.TryParse ( hexString, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out hexValue ) )
            {
                return false;
            }

            return true;
        }

            /// <summary>
            /// No byte pre-check is made here. NumberStyles.HexNumber allows leading and trailing
            /// white space and lowercase hex digits, and a null input makes TryParse return false.
            /// </summary>
            public static bool AsciiEncodedHexStringToUint ( string input, out uint output )
        {
            return uint.TryParse ( input, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out output );
        }

            /// <summary>
            /// Overload chosen by the out type; it accepts up to sixteen significant hex digits
            /// before overflowing ulong.
            /// </summary>
            public static bool AsciiEncodedHexStringToUint ( string input, out ulong output )
            {
            return ulong.TryParse ( input, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out output );
        }

        // The resulting array will generally NOT match the input string in length due to the posibility of  multi-byte characters
        public static bool CharactersInStringToAsciiBytes ( string input, out byte[] output )
        {
            // A null input makes the LINQ query throw ArgumentNullException, which the catch turns
            // into an empty output and a false result. An empty string yields an empty array and
            // true.
            byte[] lclArr;
            bool lclResult = false;

            try
            {
                // Counts the chars at or below 0x7F; for example "Aé" gives {65}, which has 1
                // element against 2 chars, so the method returns false with that partial array.
                lclArr = ( from char c in input where c <= 0x7F select ( byte )c ).ToArray ( );
                if ( ( from byte b in lclArr select b ).Count ( ) != input.Count ( ) )
                {
                    output = lclArr;

                    return false;
                }

                // Every char is at or below 0x7F at this point, so the byte cast keeps each value
                // unchanged.
                output = ( from char c in input select ( byte )c ).ToArray ( );
                lclResult = true;
            }
            catch ( Exception )
            {
                output = new byte[ 0 ];
            }

            return lclResult;
        }

        /// <summary>
        /// Takes the first UTF-16 code unit of each string and skips null or empty entries, so the
        /// result can be shorter than strList and its indices need not line up with it. A null list
        /// is caught, and an empty list is returned.
        /// </summary>
        public static List<int> CodePointValueFromStrings ( List<string> strList )
        {
            List<int> result = new List<int>();

            try
            {
                result = ( from string s in strList where !string.IsNullOrEmpty ( s ) select ( int )s[ 0 ] ).ToList ( );
            }
            catch ( Exception )
            {
                return result;
            }

            return result;
        }

        /// <summary>
        /// The invariant culture keeps group separators out of the text; for example 305 becomes
        /// "305" and then {51, 48, 53}. ToNumber performs the reverse conversion.
        /// </summary>
        public static byte[] DigitsInNumberToAsciiBytes ( this uint number )
        {
            string s = number.ToString ( CultureInfo.InvariantCulture );

            return ( from char c in s select ( byte )c ).ToArray ( );
        }

        /// <summary>
        /// Turns the placeholder text {FS}, {GS}, {RS} and {US} into the single control bytes
        /// 28..31; "A{US}B" becomes {65, 31, 66}. The replacements are case-sensitive, and
        /// Encoding.ASCII turns any non-ASCII char into '?'.
        /// </summary>
        public static byte[] FsGsRsUsCompress ( string str )
        {
            if ( string.IsNullOrEmpty ( str ) )
            {
                return new byte[ 0 ];
            }

            var sb = new StringBuilder ( str );
            sb.Replace ( "{FS}", new string ( ( char )AsciiFs, 1 ) );
            sb.Replace ( "{GS}", new string ( ( char )AsciiGs, 1 ) );
            sb.Replace ( "{RS}", new string ( ( char )AsciiRs, 1 ) );
            sb.Replace ( "{US}", new string ( ( char )AsciiUs, 1 ) );

            return Encoding.ASCII.GetBytes ( sb.ToString ( ) );
        }

        /// <summary>
        /// Reverses FsGsRsUsCompress; for example {65, 29, 66} becomes "A{GS}B". Bytes above 127
        /// decode to '?'.
        /// </summary>
        public static string FsGsRsUsExpand ( byte[] array )
        {
            if ( NullOrEmpty ( array ) )
            {
                return string.Empty;
            }

            var sb = new StringBuilder ( Encoding.ASCII.GetString ( array ) );
            sb.Replace ( new string ( ( char )AsciiFs, 1 ), "{FS}" );
            sb.Replace ( new string ( ( char )AsciiGs, 1 ), "{GS}" );
            sb.Replace ( new string ( ( char )AsciiRs, 1 ), "{RS}" );
            sb.Replace ( new string ( ( char )AsciiUs, 1 ), "{US}" );

            return sb.ToString ( );
        }

        public static bool IsAlphaLowerCase ( byte b )
        {
            if ( b < AsciiLowerA || b > AsciiLowerZ )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The Rs variants also accept the record separator (30), so data split into records by RS
        /// passes the same check.
        /// </summary>
        public static bool IsAlphaLowerCaseRs ( byte b )
        {
            if ( IsAlphaLowerCase ( b ) || b == AsciiRs )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false only when the byte is outside all three ranges and is not an allowed
        /// space. With the default spacesAllowed of true, 32 gives true; with false, it gives
        /// false.
        /// </summary>
        public static bool IsAlphaNumeric ( byte b, bool spacesAllowed = true )
        {
            if ( ( b < Ascii0 || b > Ascii9 ) && ( b < AsciiUpperA || b > AsciiUpperZ ) && ( b < AsciiLowerA || b > AsciiLowerZ ) && ( !spacesAllowed || b != AsciiSpace ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The exception array is searched only for bytes that fail the built-in ranges, so it
        /// widens the accepted set and never narrows it.
        /// </summary>
        public static bool IsAlphaNumeric ( byte b, byte[] exception, bool spacesAllowed = true )
        {
            if ( ( b < Ascii0 || b > Ascii9 ) && ( b < AsciiUpperA || b > AsciiUpperZ ) && ( b < AsciiLowerA || b > AsciiLowerZ ) && ( !spacesAllowed || b != AsciiSpace ) )
            {
                return exception.Contains ( b );
            }

            return true;
        }

        public static bool IsAlphaUpperCase ( byte b )
        {
            if ( b < AsciiUpperA || b > AsciiUpperZ )
            {
                return false;
            }

            return true;
        }

        public static bool IsAlphaUpperCaseRs ( byte b )
        {
            if ( IsAlphaUpperCase ( b ) || b == AsciiRs )
            {
                return true;
            }

            return false;
        }

        public static bool IsAlphabetic ( byte b, bool spacesAllowed = true )
        {
            if ( ( b < AsciiLowerA || b > AsciiLowerZ ) && ( b < AsciiUpperA || b > AsciiUpperZ ) && ( !spacesAllowed || b != AsciiSpace ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same test as the one-argument form in inverted form. It returns true for a
        /// letter, an allowed space, or any byte found in exception.
        /// </summary>
        public static bool IsAlphabetic ( byte b, byte[] exception, bool spacesAllowed = true )
        {
            if ( !( ( b < AsciiLowerA || b > AsciiLowerZ ) && ( b < AsciiUpperA || b > AsciiUpperZ ) && ( !spacesAllowed || b != AsciiSpace ) ) || exception.Contains ( b ) )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Accepts A-Z, a-z, 0-9, '+', '/' and '=', plus CR/LF and space/tab only when the matching
        /// flags are set. Each byte is judged alone, so the position of '=' is not considered.
        /// </summary>
        public static bool IsBase64 ( byte b, bool allowNewLines = false, bool allowWhiteSpace = false )
        {
            // IsAlphaNumeric is called with spaces disallowed, so a space passes only when
            // allowWhiteSpace is true.
            if ( !IsAlphaNumeric ( b, false ) && b != AsciiForwardSlash && b != AsciiPlus && b != AsciiEquals && ( !allowNewLines || !IsLineBreak ( b ) ) && ( !allowWhiteSpace || !IsWhiteSpaceNoLineBreaks ( b ) ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True for 0, 1, 4 through 27 and 127. STX and ETX (2, 3) and the separators 28..31 give
        /// false; for example 3 gives false and 27 gives true.
        /// </summary>
        public static bool IsCtrl ( byte b )
        {
            if ( b <= AsciiSOH || ( b >= AsciiEOT && b <= AsciiESC ) || b == AsciiDEL )
            {
                return true;
            }

            return false;
        }

        public static bool IsDigit ( byte b )
        {
            if ( b >= Ascii0 && b <= Ascii9 )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Null or empty arrays pass here. ToNumber therefore checks NullOrEmpty on its own before
        /// relying on this method.
        /// </summary>
        public static bool IsDigit ( byte[] array )
        {
            return NullOrEmpty ( array ) || ( ( from byte b in array where !IsDigit ( b ) select b ).ToList ( ) ).Count ( ) == 0;
        }

        public static bool IsDigitRs ( byte b )
        {
            if ( IsDigit ( b ) || b == AsciiRs )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// IsFsGsRsUs covers 28..31, while IsGsRsUs just below starts at 29 and so leaves out FS.
        /// </summary>
        public static bool IsFsGsRsUs ( byte b )
        {
            return b >= AsciiFs && b <= AsciiUs;
        }

        public static bool IsGsRsUs ( byte b )
        {
            return b >= AsciiGs && b <= AsciiUs;
        }

        /// <summary>
        /// Lowercase a-f are not accepted; 97 gives false even though it is a hex letter in lower
        /// case.
        /// </summary>
        public static bool IsHex ( byte b )
        {
            if ( IsNumeric ( b ) || ( b >= AsciiUpperA && b <= AsciiUpperF ) )
            {
                return true;
            }

            return false;
        }

        public static bool IsHex ( byte b, byte[] exceptions )
        {
            if ( IsNumeric ( b ) || ( b >= AsciiUpperA && b <= AsciiUpperF ) )
            {
                return true;
            }

            return exceptions.Contains ( b );
        }

        public static bool IsLineBreak ( byte b )
        {
            return ( b == AsciiLF || b == AsciiCR );
        }

        public static bool IsNumeric ( byte b )
        {
            if ( b >= Ascii0 && b <= Ascii9 )
            {
                return true;
            }

            return false;
        }

        public static bool IsNumeric ( byte b, byte[] exceptions )
        {
            if ( b >= Ascii0 && b <= Ascii9 )
            {
                return true;
            }

            return exceptions.Contains ( b );
        }

        /// <summary>
        /// Printable means 32 (space) through 126 (tilde); DEL (127) and all control codes give
        /// false.
        /// </summary>
        public static bool IsPrintableAscii ( byte b )
        {
            return ( b >= AsciiSpace && b <= AsciiTilde );
        }

        /// <summary>
        /// True for 0 through 126. DEL (127) and every byte above it give false.
        /// </summary>
        public static bool IsValidAscii ( byte b )
        {
            if ( b >= AsciiNUL && b <= AsciiTilde )
            {
                return true;
            }

            return false;
        }

        public static bool IsPrintableAscii ( byte b, byte[] exceptions )
        {
            if ( ( b >= AsciiSpace && b <= AsciiTilde ) || exceptions.Contains ( b ) )
            {
                return true;
            }

            return false;
        }

        public static bool IsPrintableAsciiRs ( byte b )
        {
            if ( ( b >= AsciiSpace && b <= AsciiTilde ) || b == AsciiRs )
            {
                return true;
            }

            return false;
        }

        public static bool IsPrintableAsciiUsRs ( byte b )
        {
            if ( ( b >= AsciiSpace && b <= AsciiTilde ) || b == AsciiUs || b == AsciiRs )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Accepts printable characters plus GS, RS and US (29..31), but not FS (28).
        /// </summary>
        public static bool IsPrintableAsciiUsRsGs ( byte b )
        {
            return IsPrintableAscii ( b ) || IsGsRsUs ( b );
        }

        public static bool IsStxEtx ( byte b )
        {
            return ( b == AsciiStartOfText || b == AsciiEndOfText );
        }

        /// <summary>
        /// Unlike the All helpers, a null or empty array returns false here, so at least one byte
        /// must be present and every byte must be STX or ETX.
        /// </summary>
        public static bool IsStxEtx ( byte[] array )
        {
            if ( NullOrEmpty ( array ) )
            {
                return false;
            }

            return ( from byte b in array where !IsStxEtx ( b ) select b ).ToList ( ).Count ( ) == 0;
        }

        public static bool IsWhiteSpaceNoLineBreaks ( byte b )
        {
            return ( b == AsciiSpace || b == AsciiHT );
        }

        /// <summary>
        /// Generic so it works for any array type; every null check in this class goes through it.
        /// </summary>
        public static bool NullOrEmpty<T> ( T[] array )
        {
            if ( array == null )
            {
                return true;
            }

            return array.Length == 0;
        }

        /// <summary>
        /// Produces one string per byte. When allowNonPrintable is false, a single non-printable
        /// byte makes the whole result empty rather than skipping that byte. Non-printable bytes,
        /// and spaces when showHexForSpace is set, are rendered by Hex.NiceHexString; other bytes
        /// become one-char strings.
        /// </summary>
        public static List<string> StringListFromAscii ( List<byte> asciiList, bool allowNonPrintable = false, bool showHexForSpace = true )
        {
            var result = new List<string>();

            if ( asciiList == null || asciiList.Count == 0 )
            {
                return result;
            }

            if ( !allowNonPrintable && ( from val in asciiList where !IsPrintableAscii ( val ) select val ).Any ( ) )
            {
                return result;
            }

            result.AddRange ( from val in asciiList
                              select IsPrintableAscii ( val )
                                  ? ( val == AsciiSpace && showHexForSpace ? Hex.NiceHexString ( val ) : Encoding.ASCII.GetString ( new[] { val } ) )
                                  : Hex.NiceHexString ( val ) );

            return result;
        }

        /// <summary>
        /// Returns an inclusive range of one-char strings within 32..126; for example (48, 51)
        /// gives "0", "1", "2", "3". Because start must be strictly less than end, start == end
        /// returns an empty list. Since end is at most 126, start++ cannot wrap before the loop
        /// ends.
        /// </summary>
        public static List<string> StringRangeFromAscii ( byte start, byte end )
        {
            var diff = end - start;

            var result = new List<string>();

            if ( diff <= 0 || start < AsciiSpace || end > AsciiTilde )
            {
                return result;
            }

            while ( start <= end )
            {
                result.Add ( start.Equals ( AsciiBackSlash ) ? @"\" : Encoding.ASCII.GetString ( new[] { start } ) );
                start++;
            }

            return result;
        }

        /// <summary>
        /// double.TryParse without a culture argument uses the current culture, so whether "1.5"
        /// parses depends on the culture's decimal separator.
        /// </summary>
        public static bool ToDouble ( byte[] array, out double dValue )
        {
            dValue = 0;

            if ( NullOrEmpty ( array ) )
            {
                return false;
            }

            var dString = ToString ( array );
            if ( double.TryParse ( dString, out dValue ) )
            {
                return true;
            }

            return false;
        }

        public static bool ToDoubleNumber ( byte[] array, out double num )
        {
            num = 0;

            if ( NullOrEmpty ( array ) )
            {
                return false;
            }

            var numString = ToString ( array );
            return double.TryParse ( numString, out num );
        }

        /// <summary>
        /// The IsDigit check rejects signs, spaces and separators before parsing. Values above
        /// 4294967295 fail; for example "4294967296" returns false with uValue 0.
        /// </summary>
        public static bool ToNumber ( this byte[] array, out uint uValue )
        {
            uValue = 0;

            if ( NullOrEmpty ( array ) || !IsDigit ( array ) )
            {
                return false;
            }

            return uint.TryParse ( Encoding.ASCII.GetString ( array ), out uValue );
        }

        /// <summary>
        /// The decimal number the ASCII digits spell, e.g. "123" gives 123; 0 when they do not
        /// form one (see the two-argument form).
        /// </summary>
        public static uint ToNumber ( this byte[] array )
        {
            // The success flag is discarded, so a failed parse and the input "0" both return 0.
            ToNumber ( array, out uint uValue );
            return uValue;
        }

        /// <summary>
        /// No byte pre-check is made. int.TryParse accepts surrounding white space and a leading
        /// sign under the current culture, so " -42" gives -42.
        /// </summary>
        public static bool ToSignedNumber ( byte[] array, out int num )
        {
            num = 0;

            if ( NullOrEmpty ( array ) )
            {
                return false;
            }

            var numString = ToString ( array );
            return int.TryParse ( numString, out num );
        }

        /// <summary>
        /// Parses like ToSignedNumber but into a long, so values beyond the int range still
        /// succeed.
        /// </summary>
        public static bool ToSignedNumber64 ( byte[] array, out long num )
        {
            num = 0;

            if ( NullOrEmpty ( array ) )
            {
                return false;
            }

            var numString = ToString ( array );
            return long.TryParse ( numString, out num );
        }

        /// <summary>
        /// Null or empty arrays give an empty string; bytes above 127 decode as '?'.
        /// </summary>
        public static string ToString ( byte[] array )
        {
            return NullOrEmpty ( array ) ? string.Empty : Encoding.ASCII.GetString ( array );
        }
    }
}
