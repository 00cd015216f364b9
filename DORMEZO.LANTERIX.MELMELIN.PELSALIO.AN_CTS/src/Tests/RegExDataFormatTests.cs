/*
 * Supplies format checks for single field strings, each a virtual method that anchors a regular
 * expression and returns false for null. Subclasses of this value-test class can override single
 * checks. Description and pattern pairs are exposed as properties, with several end-index entries
 * forwarding to start-index ones. The allele formats are composed at call time from one shared
 * unanchored fragment.
 */
using System.Text.RegularExpressions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests
{
    public class RegExDataFormatTests : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.RegExValueTests
    {
        /// <summary>
        /// Left unanchored so it can be embedded once or twice: it takes 0.1 to 0.9, 1 to 999 with
        /// one optional decimal digit, or 1000 to 9999, so 12.5 and 1500 match while 05 does not.
        /// </summary>
        private const string AlleleCall = "(0\\.[1-9]|[1-9][0-9]{0,2}(\\.[0-9]){0,1}|[1-9][0-9]{3})";

        public virtual bool FingerMinutia_X_Y_Theta(string value)
        {
            // Four-digit X, four-digit Y, then an angle of 000 to 359: 01230456270 splits into
            // 0123, 0456 and 270, while an angle of 360 fails.
            const string pattern
                = @"^([0-9]{4}){2}([0-2][0-9][0-9]|3[0-5][0-9])$";

            // The null test comes first because Regex.IsMatch throws on a null input; every check
            // below uses the same guard.
            return value != null && Regex.IsMatch(value, pattern);
        }

        public virtual bool MinutiaRidgeCountData(string value)
        {
            const string pattern
                = @"^[1-9][0-9]*,(0|[1-9][0-9]*)$";

            return value != null && Regex.IsMatch(value, pattern);
        }

        public virtual bool MinutiaRidgeFlowAnglesUncompressed(string value)
        {
            const string pattern
                = @"^(([0-A][0-F])|(B[0-3])|XX)+$";

            return value != null && Regex.IsMatch(value, pattern);
        }

        public virtual bool MinutiaRidgeQualityCodesCompressed(string value)
        {
            // Each letter A to F may carry a repeat count in front, so 3A2BC passes, while a count
            // with no letter after it, as in 3A2, fails.
            const string pattern
                = @"^(([1-9][0-9]*)[A-F]|[A-F])+$";

            return value != null && Regex.IsMatch(value, pattern);
        }

        public virtual bool MinutiaRidgeQualityCodesUncompressed(string value)
        {
            const string pattern
                = @"^[0-5]+$";

            return value != null && Regex.IsMatch(value, pattern);
        }

        public virtual bool PalmMinutia_X_Y_Theta(string value)
        {
            // Same layout as the finger form but with five-digit X and Y, so a matching value is
            // always 13 characters long.
            const string pattern
                = @"^([0-9]{5}){2}([0-2][0-9][0-9]|3[0-5][0-9])$";

            return value != null && Regex.IsMatch(value, pattern);
        }

        public virtual bool RidgeWavelengthMap(string value)
        {
            // One or more two-character entries, each 01 to 99 or XX; 00 is refused and an odd
            // length never matches.
            const string pattern
                = @"(^(0[1-9]|[1-9][0-9]|XX)+$)";

            return value != null && Regex.IsMatch(value, pattern);         
        }

        public virtual bool Type18_003_ACC_Value(string value)
        {
            const string pattern
                = "^(0|255|[1-6][NMDO]{1,4})$";

            return value != null && Regex.IsMatch(value, pattern);
        }

        public virtual bool Type18_016_AlleleCallFormat(string value)
        {
            string pattern
                = string.Format("^{0}$", AlleleCall);

            return value != null && Regex.IsMatch(value, pattern);
        }

        public virtual bool Type18_021_AllelePairFormat(string value)
        {
            // The fragment appears twice around one comma, so 12.5,15 passes while a single call
            // or a trailing comma fails.
            string pattern
                = string.Format("^{0},{0}$", AlleleCall);

            return value != null && Regex.IsMatch(value, pattern);
        }
        
        public virtual bool Type9FieldRange(string value)
        {
            const string pattern
                = @"^(ALL|(9\.3([0-6][0-9]|7[0-3])(,9\.3([0-6][0-9]|7[0-3]))*))$";

            return value != null && Regex.IsMatch(value, pattern);
        }

        public virtual bool UniversalLatentWorkstationFormat(string value)
        {
            // Month and hour allow one leading zero, the year takes four digits, minutes and
            // seconds two, then AM or PM and a dash, after which any text is accepted.
            const string pattern
                = @"^(((0{0,1}[1-9])|1[012])/(([012]{0,1}[1-9])|[12]0|3[01])/[0-9]{4} ((0{0,1}[1-9])|1[012]):(0[0-9]|[1-5][0-9]):(0[0-9]|[1-5][0-9]) (AM|PM) - .*)$";

            return value != null && Regex.IsMatch(value, pattern);
        }

        // offset values may be zero, but at least one offset if not empty
        public virtual bool ValidDateOffset(string value)
        {
            const string
                y = @"[0-9]{1,2}",
                m = @"[0-9]{1,2}",
                d = @"[0-9]{1,2}",

                pattern = @"^(" + @"(Y" + y + @")?" +
                                  @"(M" + m + @")?" +
                                  @"(D" + d + @")?" + @")$";

            // Every group is optional, so the regex alone also matches an empty string; the
            // emptiness test refuses that, while Y1M0 is still accepted.
            return value != null && Regex.IsMatch(value, pattern) && !string.IsNullOrEmpty(value);
        }

        // offset values may be zero, but at least one offset if not empty
        public virtual bool ValidDateTimeOffset(string value)
        {
            const string
                y = @"[0-9]{1,2}",
                m = @"[0-9]{1,2}",
                d = @"[0-9]{1,2}",
                h = @"[0-9]{1,2}",
                n = @"[0-9]{1,2}",

                pattern = @"^(" + @"(Y" + y + @")?" + 
                                  @"(M" + m + @")?" +
                                  @"(D" + d + @")?" +
                                  @"(h" + h + @")?" +
                                  @"(m" + n + @")?" + @")$";

            // Lowercase h and m are hours and minutes, apart from uppercase M for months; the
            // order is fixed, so D2h3 passes and h3D2 fails.
            return value != null && Regex.IsMatch(value, pattern) && !string.IsNullOrEmpty(value);
        }
        
        public string desc_11_014_NMFT
            { get { return "positive integer value optionally appended by either s, b, or d and total length of 1 to 5 characters"; } }

        public string desc_13_019_KSL
            { get { return "greater than or equal to 0.01 and less than or equal to 999.00 with a max of two decimals to the right of the decimal point"; } }

        public string desc_20_019_TIE
            { get { return desc_20_019_TIS; } }

        public string desc_20_019_TIS
            { get { return "time index in the form hh:mm:ss.xxx (hours, minutes, seconds, milliseconds) and greater than or equal to zero time index"; } }

        public string desc_21_019_TIE
            { get { return desc_21_019_TIS; } }

        public string desc_21_019_TIS
            { get { return desc_20_019_TIS; } }

        public string regex_11_014_NMFT
        {
            // The suffix branch allows only four digits, so the whole value stays within five
            // characters: 9999s and 12345 pass, 12345s fails.
            get { return @"^(([1-9][0-9]{0,3}[sbd])|([1-9][0-9]{0,4}))$"; }
        }

        public string regex_13_019_KSL
        {
            get { return @"^((0\.[1-9][0-9]?|0\.[0-9][1-9]|([1-9][0-9]?[0-8]?|[1-9][0-8]9|[1-8]99)(\.[0-9]{0,2}))|999(\.0)?0?|[1-9][0-9]?[0-9]?)$"; }
        }

        public string regex_20_019_TIE
            { get { return regex_20_019_TIS; } }

        public string regex_20_019_TIS
            { get { return @"^([0-9]{2}:[0-9]{2}:[0-9]{2}\.[0-9]{3})$"; } }

        public string regex_21_019_TIE
            { get { return regex_21_019_TIS; } }

        public string regex_21_019_TIS
            { get { return regex_20_019_TIS; } }
        /// <summary>
        ///     Tests whether the value is a list of comma-separated vertices joined by dashes,
        ///     with at least the given number of vertices
        /// </summary>
        public virtual bool TestPolygonFormatCommaAndDash(string value, uint vertNum = 3u)
        {
            // Subtracting 1 from 0u would wrap, so zero is handled apart and then accepts exactly
            // one vertex; for vertNum 3 the dash group must repeat at least twice, as in
            // 0,0-10,0-10,10.
            string vertCountPattern = vertNum == 0u ? "$" : "(-(0|[1-9][0-9]*),(0|[1-9][0-9]*)){" + (vertNum - 1u) + ",}$";
            string pattern = @"^(0|[1-9][0-9]*),(0|[1-9][0-9]*)" + vertCountPattern;
            return value != null && Regex.IsMatch(value, pattern);
        } 
    }
}
