/*
 * Collects string-format checks built on System.Text.RegularExpressions. Each public virtual
 * method reports whether one input matches one pattern, fixed or built from parameters. The
 * trailing properties expose pairs of a pattern and a human-readable description for other code to
 * apply. The methods keep no state and do not call one another. The only shared pieces are the
 * AlleleCall fragment and the time-index pattern reused by several properties. Every method except
 * TestContainsNoLeadingZeroNumbers returns false for null; that one returns true.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests
{
    public class RegExTests
    {
        /// <summary>
        /// Allele call allowing for decimal values 0.1 to 0.9,
        /// values 1 to 999 with an optional single decimal digit,
        /// or integer values 1000 to 9999
        /// </summary>
        const string AlleleCall = @"(0\.[1-9]|[1-9][0-9]{0,2}(\.[0-9]){0,1}|[1-9][0-9]{3})";

        /// <summary>
        /// Treats the text as numbers separated by runs of non-digits, and requires each number to
        /// be 0 or start with 1-9, with an optional fraction. "10.5x0" matches, "a012" does not,
        /// and an empty string matches.
        /// </summary>
        public virtual bool TestContainsNoLeadingZeroNumbers(string value)
        {
            return value == null || Regex.IsMatch(value, @"^\D*((0|[1-9]\d*){0,1}(\.\d*){0,1})(\D+((0|[1-9]\d*){0,1}(\.\d*){0,1}))*$");
        }

        /// <summary>
        /// Requires at least vertNum "x,y" pairs joined by dashes, with no leading zeros. With the
        /// default of 3, "1,2-3,4-5,6" matches and "1,2-3,4" does not. A vertNum of 0 is handled
        /// separately so that vertNum - 1 is never computed on a uint zero, which would wrap; in
        /// that case exactly one pair is allowed.
        /// </summary>
        public virtual bool TestPolygonFormatCommaAndDash(string value, uint vertNum = 3)
        {
            var closePoly = vertNum == 0 ? "$" : @"(-(0|[1-9][0-9]*),(0|[1-9][0-9]*)){" + (vertNum - 1) + ",}$";
            var regexPattern = @"^(0|[1-9][0-9]*),(0|[1-9][0-9]*)" + closePoly;
            return value != null && Regex.IsMatch(value, regexPattern);
        }

        /// <summary>
        /// Accepts one or more characters from digits, ASCII letters, '/', '+', '=' and any extra
        /// characters; a null or empty extraChars list gives just the base set.
        /// </summary>
        public virtual bool Base64(string value, List<char> extraChars = null)
        {
            string regexPattern;
            if (extraChars == null || !extraChars.Any())
            {
                regexPattern = string.Format(@"^([0-9]|[A-Z]|[a-z]|[/+={0}])+$", string.Empty);
            }
            else
            {
                var listOfSpecialRegexChars = new List<string> {@".", @"^", @"$", @"*", @"+", @"?", @"(", @")", @"[", @"]", @"{", @"\", @"|"};
                var extraString = extraChars.Select(ch => ch.ToString(CultureInfo.InvariantCulture)).ToList();
                // Listed regex metacharacters get a backslash prefix so that they stand for
                // themselves inside the character class.
                for (int i = 0; i < extraString.Count; i++)
                {
                    if (listOfSpecialRegexChars.Contains(extraString[i]))
                    {
                        extraString[i] = string.Format(@"\{0}", extraString[i]);
                    }
                }
                regexPattern = string.Format(@"^([0-9]|[A-Z]|[a-z]|[/+={0}])+$", string.Join(string.Empty, extraString));
            }

            return value != null && Regex.IsMatch(value, regexPattern);
        }

        /// <summary>
        /// Components Y, M, D, h and m each take one or two digits, appear at most once and must
        /// come in that order. "Y1D15h3" matches and "D1Y1" does not. The pattern alone also
        /// matches "", which the IsNullOrEmpty check rejects.
        /// </summary>
        public virtual bool ValidDateTimeOffset(string value)
        {
            return value != null && Regex.IsMatch(value, @"^((Y[0-9]{1,2}){0,1}(M[0-9]{1,2}){0,1}(D[0-9]{1,2}){0,1}(h[0-9]{1,2}){0,1}(m[0-9]{1,2}){0,1})$") && !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Same shape as above, limited to Y, M and D.
        /// </summary>
        public virtual bool ValidDateOffset(string value)
        {
            return value != null && Regex.IsMatch(value, @"^((Y[0-9]{1,2}){0,1}(M[0-9]{1,2}){0,1}(D[0-9]{1,2}){0,1})$") && !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Four digits each for X and Y, followed by a three-digit angle from 000 to 359, for
        /// eleven characters in all.
        /// </summary>
        public virtual bool FingerMinutia_X_Y_Theta(string value)
        {
            return value != null && Regex.IsMatch(value, @"^([0-9]{4}){2}([0-2][0-9][0-9]|3[0-5][0-9])$");
        }

        /// <summary>
        /// As above with five digits each for X and Y, for thirteen characters.
        /// </summary>
        public virtual bool PalmMinutia_X_Y_Theta(string value)
        {
            return value != null && Regex.IsMatch(value, @"^([0-9]{5}){2}([0-2][0-9][0-9]|3[0-5][0-9])$");
        }

        /// <summary>
        /// Form "a,b", where a is a positive integer and b is 0 or a positive integer, neither with
        /// leading zeros.
        /// </summary>
        public virtual bool MinutiaRidgeCountData(string value)
        {
            return value != null && Regex.IsMatch(value, @"^[1-9][0-9]*,(0|[1-9][0-9]*)$");
        }

        public virtual bool MinutiaRidgeQualityCodesUncompressed(string value)
        {
            return value != null && Regex.IsMatch(value, @"^[0-5]+$");
        }

        public virtual bool MinutiaRidgeQualityCodesCompressed(string value)
        {
            // Each token is a capital A to F, optionally preceded by a count with no leading zero;
            // "12A3BC" matches.
            return value != null && Regex.IsMatch(value, @"^(([1-9][0-9]*)[A-F]|[A-F])+$");
        }

        public virtual bool MinutiaRidgeFlowAnglesUncompressed(string value)
        {
            // Made of two-character tokens, with "XX" allowed as a token; "0FB3XX" matches.
            return value != null && Regex.IsMatch(value, @"^(([0-A][0-F])|(B[0-3])|XX)+$");
        }

        public virtual bool RidgeWavelengthMap(string value)
        {
            // Two-character tokens from 01 to 99 or "XX"; "00" is rejected.
            return value != null && Regex.IsMatch(value, @"(^(0[1-9]|[1-9][0-9]|XX)+$)");
        }

        public virtual bool Type9FieldRange(string value)
        {
            // Either "ALL" or a comma-separated list of entries from 9.300 to 9.373.
            return value != null && Regex.IsMatch(value, @"^(ALL|(9\.3([0-6][0-9]|7[0-3])(,9\.3([0-6][0-9]|7[0-3]))*))$");
        }

        public virtual bool UniversalLatentWorkstationFormat(string value)
        {
            // Month 1-12 and day 1-31, each with an optional leading zero, then a four-digit year.
            // After that comes a 12-hour time h:mm:ss with AM or PM, then " - " and any trailing
            // text.
            return value != null && Regex.IsMatch(value, @"^(((0{0,1}[1-9])|1[012])/(([012]{0,1}[1-9])|[12]0|3[01])/[0-9]{4} ((0{0,1}[1-9])|1[012]):(0[0-9]|[1-5][0-9]):(0[0-9]|[1-5][0-9]) (AM|PM) - .*)$");
        }

        public virtual bool Type18_003_ACC_Value(string value)
        {
            // Accepts "0", "255", or a digit 1-6 followed by one to four letters from N, M, D and
            // O, such as "3NM".
            return value != null && Regex.IsMatch(value, @"^(0|255|[1-6][NMDO]{1,4})$");
        }

        public virtual bool Type18_016_AlleleCallFormat(string value)
        {
            // AlleleCall has no anchors, so the ^ and $ added here make the whole string one call.
            // The pair form below needs two calls joined by a single comma, such as "12.3,9".
            return value != null && Regex.IsMatch(value, string.Format(@"^{0}$", AlleleCall));
        }

        public virtual bool Type18_021_AllelePairFormat(string value)
        {
            return value != null && Regex.IsMatch(value, string.Format(@"^{0},{0}$", AlleleCall));
        }

        /// <summary>
        /// Either a positive integer of up to four digits followed by s, b or d, or a plain
        /// positive integer of up to five digits; both stay within five characters.
        /// </summary>
        public string regex_11_014_NMFT
        {
            get { return @"^(([1-9][0-9]{0,3}[sbd])|([1-9][0-9]{0,4}))$"; }
        }

        public string desc_11_014_NMFT
        {
            get
            {
                return "positive integer value optionally appended by either s, b, or d and total length of 1 to 5 characters";
            }
        }

        public string regex_13_019_KSL
        {
            get
            {
                return @"^((0\.[1-9][0-9]?|0\.[0-9][1-9]|([1-9][0-9]?|[1-8][0-9]{2}|9[0-8][0-9]|99[0-8])(\.[0-9]{0,2}))|999(\.0)?0?|[1-9][0-9]?[0-9]?)$";
            }
        }

        public string desc_13_019_KSL
        {
            get
            {
                return "greater than or equal to 0.01 and less than or equal to 999.00 with a max" +
                       " of two decimals to the right of the decimal point";
            }
        }

        /// <summary>
        /// Only the digit counts are fixed (2:2:2.3); the pattern does not bound hours, minutes or
        /// seconds.
        /// </summary>
        public string regex_20_019_TIS
        {
            get { return @"^([0-9]{2}:[0-9]{2}:[0-9]{2}\.[0-9]{3})$"; }
        }

        public string desc_20_019_TIS
        {
            get
            {
                return @"time index in the form hh:mm:ss.xxx (hours, minutes, seconds, " +
                       "milliseconds) and greater than or equal to zero time index";
            }
        }

        /// <summary>
        /// The TIE and Type 21 properties hand back the Type 20 start pattern and description, so
        /// editing those two changes all four.
        /// </summary>
        public string regex_20_019_TIE
        {
            get { return regex_20_019_TIS; }
        }

        public string desc_20_019_TIE
        {
            get { return desc_20_019_TIS; }
        }

        public string regex_21_019_TIS
        {
            get { return regex_20_019_TIS; }
        }

        public string desc_21_019_TIS
        {
            get { return desc_20_019_TIS; }
        }

        public string regex_21_019_TIE
        {
            get { return regex_21_019_TIS; }
        }

        public string desc_21_019_TIE
        {
            get { return desc_21_019_TIS; }
        }
    }
}
