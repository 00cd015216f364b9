/*
 * Builds regex patterns that accept a separator-delimited list of items matching one pattern, and
 * tests whole strings against a pattern by anchoring it at both ends; IsExactMatchList combines
 * FormatAsList with IsExactMatch.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats
{
    public static class RegExHelp
    {
        public static string FormatAsList(string regExStr, string listSeparator,
            bool allowWhiteSpace = true)
        {
            // With regExStr \d+, separator "," and whitespace allowed, this gives
            // \s*\d+(\s*,\s*\d+)*\s*, which matches "1, 2,3"; the separator goes in unescaped, so
            // regex metacharacters in it keep their regex meaning.
            return string.Format(@"{2}{0}({2}{1}{2}{0})*{2}", regExStr, listSeparator,
                allowWhiteSpace ? @"\s*" : string.Empty);
        }

        public static string FormatAsList(string regExStr, char listSeparator,
                   bool allowWhiteSpace = true)
        {
            return string.Format(@"{2}{0}({2}{1}{2}{0})*{2}", regExStr, listSeparator,
                allowWhiteSpace ? @"\s*" : string.Empty);
        }

        public static bool IsExactMatch(this string val, string regExStr)
        {
            // Adding ^ and $ makes the whole string match instead of any substring, and a new
            // Regex is built on each call.
            var strReg = new StringBuilder(@"^");
            strReg.Append(regExStr);
            strReg.Append(@"$");

            var rgx = new Regex(strReg.ToString());
            return rgx.IsMatch(val);
        }

        public static bool IsExactMatchList(this string val, string regExStr, string listSeparator, bool allowWhiteSpace = true)
        {
            var strList = FormatAsList(regExStr, listSeparator, allowWhiteSpace);
            return IsExactMatch(val, strList);
        }


        public static bool IsExactMatchList(this string val, string regExStr, char listSeparator, bool allowWhiteSpace = true)
        {
            var strList = FormatAsList(regExStr, listSeparator, allowWhiteSpace);
            return IsExactMatch(val, strList);
        }
    }
}
