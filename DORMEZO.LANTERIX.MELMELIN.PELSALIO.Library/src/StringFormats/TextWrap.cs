using System;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats
{
    /// <summary>
    /// Splits text into lines no wider than a given width.
    /// </summary>
    public static class TextWrap
    {
        /// <summary>
        /// Wraps text at breakChar so no line exceeds width; line breaks in the text are kept (an
        /// empty text line gives an empty entry). A word longer than width is cut when
        /// breakLongWords is set, otherwise it stands alone on an over-long line.
        /// </summary>
        public static List<string> WrapText(string text, int width, char breakChar = ' ', bool breakLongWords = true)
        {
            var lines = new List<string>();
            width = Math.Max(1, width);
            foreach (var textLine in (text ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
            {
                var current = string.Empty;
                foreach (var w in textLine.Split(breakChar))
                {
                    var word = w;
                    while (breakLongWords && word.Length > width)
                    {
                        if (current.Length > 0)
                        {
                            lines.Add(current);
                            current = string.Empty;
                        }
                        lines.Add(word.Substring(0, width));
                        word = word.Substring(width);
                    }

                    if (current.Length == 0)
                    {
                        current = word;
                    }
                    else if (current.Length + 1 + word.Length <= width)
                    {
                        current += breakChar + word;
                    }
                    else
                    {
                        lines.Add(current);
                        current = word;
                    }
                }
                lines.Add(current);
            }
            return lines;
        }
    }
}
