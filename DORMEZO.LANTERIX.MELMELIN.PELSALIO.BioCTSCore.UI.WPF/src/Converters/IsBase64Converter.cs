using System.Globalization;
using System.Windows.Data;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Converters
{
    /// <summary>
    ///     Converter that determines if a value is a binary data type (e.g., base64-like, large byte array).
    ///     Attempts to detect binary data without using the enumerations namespace.
    /// </summary>
    public class IsBase64Converter : IValueConverter
    {
        /// <summary>
        /// Strings of 100 characters or fewer are never reported as binary, even when they are
        /// valid base64.
        /// </summary>
        private const int MinBase64Length = 100;

        /// <summary>
        ///     Converts a value to a boolean indicating if it's binary data based on content analysis.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">Target type (ignored).</param>
        /// <param name="parameter">Optional parameter (ignored).</param>
        /// <param name="culture">Culture info (ignored).</param>
        /// <returns>True if value appears to be binary (long base64 string). False otherwise.</returns>
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // The result is boxed bool; a value that is not a string gives false.
            return value is string str &&
                   !string.IsNullOrEmpty(str) &&
                   str.Length > MinBase64Length &&
                   IsBase64String(str);
        }

        /// <summary>
        ///     Converts back (not supported).
        /// </summary>
        /// <exception cref="NotImplementedException">Always thrown; converter is one-way.</exception>
        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("IsBase64Converter is a one-way converter.");
        }

        /// <summary>
        ///     Determines whether a string contains only base64 characters.
        /// </summary>
        /// <param name="value">The string value to check.</param>
        /// <returns>true if value contains only base64 characters; otherwise false.</returns>
        private static bool IsBase64String(string value)
        {
            try
            {
                // char.IsLetterOrDigit also accepts non-ASCII letters and digits, and '=' may
                // appear anywhere, so this is a loose shape test, not full base64 decoding.
                return value.All(c => char.IsLetterOrDigit(c) || c is '+' or '/' or '=') &&
                       value.Length % 4 is 0;
            }
            catch
            {
                return false;
            }
        }
    }
}
