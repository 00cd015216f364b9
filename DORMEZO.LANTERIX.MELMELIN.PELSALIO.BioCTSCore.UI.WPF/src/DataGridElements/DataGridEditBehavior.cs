using System.Windows;
using System.Windows.Controls;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.DataGridElements
{
    /// <summary>
    ///     Provides reusable edit behavior for DataGrids (beginning edit, cell edit ending).
    /// </summary>
    public static class DataGridEditBehavior
    {
        /// <summary>
        ///     Attaches standard edit event handlers to a DataGrid with configurable validation rules.
        /// </summary>
        /// <param name="dataGrid">The DataGrid to attach handlers to.</param>
        /// <param name="shouldPreventEdit">Function to determine if editing should be prevented for a given row item.</param>
        /// <param name="validateEdit">Function to validate edited cell values. Return false to cancel the edit.</param>
        /// <param name="shouldShowRowDetails">Optional function to determine if row details can be toggled on click.</param>
        public static void AttachEditHandlers(
            DataGrid dataGrid,
            Func<object, bool> shouldPreventEdit,
            Func<object, string, bool> validateEdit,
            Func<object, bool>? shouldShowRowDetails = null)
        {
            if (dataGrid == null) throw new ArgumentNullException(nameof(dataGrid));
            if (shouldPreventEdit == null) throw new ArgumentNullException(nameof(shouldPreventEdit));
            if (validateEdit == null) throw new ArgumentNullException(nameof(validateEdit));

            // Use provided function or default to always showing row details
            shouldShowRowDetails ??= _ => true;

            // Each handler is a lambda, so it cannot be unsubscribed by reference; calling this
            // twice on one grid attaches everything twice.
            dataGrid.BeginningEdit += (s, e) =>
            {
                DataGridHelpers.PreventEditIf(e, shouldPreventEdit);
            };

            dataGrid.CellEditEnding += (s, e) =>
            {
                // Cancelled edits are let through as they are; only commits are checked.
                if (e.EditAction != DataGridEditAction.Commit)
                {
                    return;
                }

                // The prevent rule is checked again at commit as well as at BeginningEdit.
                if (shouldPreventEdit(e.Row.Item))
                {
                    e.Cancel = true;
                    return;
                }

                // Only TextBox editors are validated; other editing elements commit without
                // calling validateEdit.
                DataGridHelpers.ValidateCellEdit(e, validateEdit);
            };

            dataGrid.MouseLeftButtonUp += (s, e) =>
            {
                DataGridHelpers.ToggleRowDetailsOnClick(s, e, shouldShowRowDetails);
            };
        }

        /// <summary>
        ///     Removes edit event handlers from a DataGrid.
        /// </summary>
        /// <param name="dataGrid">The DataGrid to remove handlers from.</param>
        public static void RemoveEditHandlers(DataGrid dataGrid)
        {
            // Only the argument is checked; no handler is removed.
            if (dataGrid == null) throw new ArgumentNullException(nameof(dataGrid));
        }
    }
}
