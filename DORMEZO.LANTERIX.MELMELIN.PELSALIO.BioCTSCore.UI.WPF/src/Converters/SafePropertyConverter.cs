using System.Globalization;
using System.Windows.Data;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Converters
{
    /// <summary>
    ///     Converter that gets a property value from an object by property name (as parameter).
    ///     This provides a safe way to access properties for data binding, returning null if the property doesn't exist.
    /// </summary>
    public class SafePropertyConverter : IValueConverter
    {
        /// <summary>
        ///     Converts an object by getting the property specified in the converter parameter.
        /// </summary>
        /// <param name="value">The object to get the property from.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">The property name to retrieve (as a string parameter).</param>
        /// <param name="culture">Culture info (ignored).</param>
        /// <returns>The property value, or null if object or parameter is null or property doesn't exist.</returns>
        public object? Convert(object? value, System.Type targetType, object? parameter, CultureInfo culture)
        {
            if (value is null || parameter is null)
            {
                return null;
            }

            // The parameter can be any object; its ToString result is used as the property name.
            string? propertyName = parameter.ToString();
            // The lookup is case-sensitive and covers only public instance properties; a missing
            // name gives null rather than a binding error.
            return string.IsNullOrEmpty(propertyName) ? null : value.GetType().GetProperty(propertyName)?.GetValue(value);
        }

        /// <summary>
        ///     Converts back (not supported).
        /// </summary>
        /// <exception cref="NotImplementedException">Always thrown; converter is one-way.</exception>
        public object ConvertBack(object? value, System.Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotImplementedException("SafePropertyConverter is a one-way converter.");
        }
    }
}
