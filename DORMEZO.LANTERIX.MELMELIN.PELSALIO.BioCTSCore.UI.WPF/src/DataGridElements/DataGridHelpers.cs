using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.TreeViewElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.DataGridElements
{
    /// <summary>
    ///     Provides common DataGrid helper methods for edit behavior, property access, and display.
    /// </summary>
    public static class DataGridHelpers
    {
        /// <summary>
        ///     Safely gets a property value from an object using reflection.
        /// </summary>
        /// <param name="item">The object to get the property from.</param>
        /// <param name="propertyName">The name of the property to retrieve.</param>
        /// <returns>The property value, or null if the property doesn't exist.</returns>
        public static object? GetPropertyValue(object? item, string propertyName)
        {
            // Only public instance properties match, with a case-sensitive name; a missing
            // property gives null, the same as a null value.
            return item is null || string.IsNullOrEmpty(propertyName)
                ? null
                : item.GetType().GetProperty(propertyName)?.GetValue(item);
        }

        /// <summary>
        ///     Prevents editing if the item matches certain criteria.
        /// </summary>
        /// <param name="e">The event args from BeginningEdit.</param>
        /// <param name="shouldPreventEdit">Function to determine if editing should be prevented.</param>
        public static void PreventEditIf(DataGridBeginningEditEventArgs e, Func<object?, bool> shouldPreventEdit)
        {
            if (e == null) throw new ArgumentNullException(nameof(e));

            if (shouldPreventEdit == null) throw new ArgumentNullException(nameof(shouldPreventEdit));

            // A row with no bound item, such as the new-item row, is never blocked.
            if (e.Row?.Item is null)
            {
                return;
            }

            if (shouldPreventEdit(e.Row.Item))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        ///     Checks if a property value equals the specified value.
        /// </summary>
        /// <param name="item">The object to check.</param>
        /// <param name="propertyName">The name of the property to check.</param>
        /// <param name="expectedValue">The value to compare against.</param>
        /// <returns>True if the property value equals the expected value, false otherwise.</returns>
        public static bool PropertyEquals(object? item, string propertyName, object? expectedValue)
        {
            object? value = GetPropertyValue(item, propertyName);
            // A null property value equals only a null expected value; otherwise the value's own
            // Equals is used, so a boxed int 1 does not equal a long 1.
            return (value, expectedValue) switch
            {
                (null, null) => true,
                (null, _) => false,
                (_, _) => value.Equals(expectedValue)
            };
        }
        /// <summary>
        ///     Checks if a property matches any of the specified values.
        /// </summary>
        /// <param name="item">The object to check.</param>
        /// <param name="propertyName">The name of the property to check.</param>
        /// <param name="values">Values to compare against (case-sensitive).</param>
        /// <returns>True if the property matches any value; false otherwise.</returns>
        public static bool PropertyIsOneOf(object? item, string propertyName, params string[] values)
        {
            if (values == null) throw new ArgumentNullException(nameof(values));

            object? value = GetPropertyValue(item, propertyName);
            // Only string property values can match; any other type gives false even when its text
            // is equal.
            return value is string strValue && values.Any(
                v => string.Equals(strValue, v, StringComparison.Ordinal));
        }

        /// <summary>
        ///     Toggles row details visibility on mouse click.
        /// </summary>
        /// <param name="sender">The DataGrid that will toggle row details.</param>
        /// <param name="e">The mouse event args containing click information.</param>
        /// <param name="shouldToggle">Optional function to determine if row details can be toggled.</param>
        public static void ToggleRowDetailsOnClick(object? sender, MouseButtonEventArgs e, Func<object?, bool>? shouldToggle = null)
        {
            if (e == null) throw new ArgumentNullException(nameof(e));

            if (sender is not DataGrid dataGrid)
            {
                return;
            }

            // The hit test at the click point finds the visual under the mouse, and the row is
            // found by walking up from it.
            HitTestResult? hitTest = VisualTreeHelper.HitTest(dataGrid, e.GetPosition(dataGrid));
            if (hitTest?.VisualHit is null)
            {
                return;
            }

            DataGridRow? selectedRow = VisualTreeHelpers.FindParent<DataGridRow>(hitTest.VisualHit);
            if (selectedRow is null)
            {
                return;
            }

            // Clicks outside any row, for example on a header, do nothing.
            if (shouldToggle is not null && !shouldToggle(selectedRow.Item))
            {
                return;
            }

            // Any value other than Visible, including Hidden, toggles to Visible.
            selectedRow.DetailsVisibility = selectedRow.DetailsVisibility == Visibility.Visible
                ? Visibility.Collapsed
                : Visibility.Visible;
        }

        /// <summary>
        /// Validates the edited cell value using a provided validator function.
        /// </summary>
        /// <param name="e">The event args from CellEditEnding.</param>
        /// <param name="validator">Function to validate the value. Should return false if invalid.</param>
        public static void ValidateCellEdit(DataGridCellEditEndingEventArgs e, Func<object?, string, bool> validator)
        {
            if (e == null) throw new ArgumentNullException(nameof(e));

            if (validator == null) throw new ArgumentNullException(nameof(validator));

            if (e.EditAction != DataGridEditAction.Commit)
            {
                return;
            }

            if (e.EditingElement is TextBox textBox)
            {
                // The TextBox text is read before the binding updates, so the validator sees the
                // proposed value, not the stored one.
                string currentValue = textBox.Text;
                if (!validator(e.Row.Item, currentValue))
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
