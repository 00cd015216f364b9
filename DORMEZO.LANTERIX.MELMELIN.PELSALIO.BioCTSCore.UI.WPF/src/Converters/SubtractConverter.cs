using System.Globalization;
using System.Windows.Data;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Converters
{
    /// <summary>
    ///     Converter that subtracts a value from another (by parameter).
    /// </summary>
    public class SubtractConverter : IValueConverter
    {
        /// <summary>
        ///     Converts a value by subtracting the converter parameter.
        /// </summary>
        /// <param name="value">The value to subtract from.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">The value to subtract (as a string parameter).</param>
        /// <param name="culture">Culture info (ignored).</param>
        /// <returns>The difference value; returns original value if conversion fails.</returns>
        public object? Convert(object? value, System.Type targetType, object? parameter, CultureInfo culture)
        {
            switch (value)
            {
                case double doubleValue:
                {
                    switch (parameter)
                    {
                        // double.TryParse here uses the current culture, so a "1.5" parameter in
                        // XAML can parse differently on a machine that uses a comma as the decimal
                        // separator.
                        case string stringParam when double.TryParse(stringParam, out double numParam):
                            // The result is clamped at 0; for example 30 minus "50" gives 0, not
                            // -20.
                            return Math.Max(0, doubleValue - numParam);
                    }

                    break;
                }
            }

            // Values that are not doubles, such as ints or numeric strings, are parsed from their
            // text; a double whose parameter fails to parse also reaches this path and parses
            // again, with the same result.
            switch (value)
            {
                case null:
                    return value;
                default:
                    switch (parameter)
                    {
                        // An int 100 with parameter "20" gives the double 80, so the result type
                        // can differ from the input type.
                        case string stringParam when value.ToString() is { Length: > 0 } valueStr && double.TryParse(valueStr, out double numValue) && double.TryParse(stringParam, out double numParam):
                            return Math.Max(0, numValue - numParam);
                    }

                    break;
            }

            // When either side cannot be parsed, the original value is returned unchanged.
            return value;
        }

        /// <summary>
        ///     Converts back (not supported).
        /// </summary>
        /// <exception cref="NotImplementedException">Always thrown; converter is one-way.</exception>
        public object ConvertBack(object? value, System.Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotImplementedException("SubtractConverter is a one-way converter.");
        }
    }
}
