using System;
using System.Globalization;
using System.Text;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats
{
    /// <summary>
    /// Separators and title lines for text reports. Lines built here carry no trailing newline;
    /// callers choose Append or AppendLine.
    /// </summary>
    public static class StringMarkup
    {
        public const int DefaultWidth = 80;

        public static string SectionBreak => new string('=', DefaultWidth);
        public static string HardBreak => Formatting.HardBreak;
        public static string SoftBreak => Formatting.SoftBreak;
        public static string Tab => Formatting.Tab;
        public static string SmallTab => "    ";

        public static string LineBreak(char breakChar = '-', int width = DefaultWidth)
        {
            return new string(breakChar, Math.Max(0, width));
        }

        /// <summary>
        /// The title centred in one line of breakChar, e.g. "...... Title ......".
        /// </summary>
        public static string LineBreakEmbeddedTitle(string title, char breakChar = '-', long width = DefaultWidth)
        {
            var text = $" {title} ";
            var fill = Math.Max(0, (int)width - text.Length);
            var left = fill / 2;
            return new string(breakChar, left) + text + new string(breakChar, fill - left);
        }

        /// <summary>
        /// The title on its own line between two full lines of breakChar.
        /// </summary>
        public static string LineBreakTitleBetween(string title, char breakChar = '=', int width = DefaultWidth)
        {
            var line = LineBreak(breakChar, width);
            return new StringBuilder().AppendLine(line).AppendLine(title).Append(line).ToString();
        }

        /// <summary>
        /// The title with a run of one mark before it and of another after it, e.g.
        /// "&gt;&gt;&gt;&gt; Title &lt;&lt;&lt;&lt;".
        /// </summary>
        public static string LineBreakBeforeAndAfter(string title, char before = '>', char after = '<', int count = 10)
        {
            return $"{new string(before, count)} {title} {new string(after, count)}";
        }

        /// <summary>
        /// 1st, 2nd, 3rd, 4th, ... 11th, 12th, 13th, ... 21st.
        /// </summary>
        public static string ToOrdinal(long number)
        {
            var suffix = "th";
            if (number % 100 < 11 || number % 100 > 13)
            {
                switch (number % 10)
                {
                    case 1: suffix = "st"; break;
                    case 2: suffix = "nd"; break;
                    case 3: suffix = "rd"; break;
                }
            }
            return number.ToString(CultureInfo.InvariantCulture) + suffix;
        }
    }
}
