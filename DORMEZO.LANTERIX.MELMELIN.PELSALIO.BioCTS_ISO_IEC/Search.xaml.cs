using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ICSharpCode.AvalonEdit;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC
{
    /// <summary>
    /// Find window over one output or XML editor: each Find Next selects the next match after the last one.
    /// </summary>
    public partial class Search : Window
    {
        private static bool _isOpen;
        private readonly TextEditor _editor;
        private int _lastIndex;

        public Search(TextEditor editorToSearch)
        {
            InitializeComponent();
            _editor = editorToSearch;
        }

        /// <summary>Shows the window unless one is already open.</summary>
        public void ShowIfPossible()
        {
            if (_isOpen) return;

            OverrideQuery();
            Show();
            TxtQuery.Focus();
        }

        /// <summary>Replaces the query with the editor's selected text (when there is one) and searches from the top.</summary>
        public void OverrideQuery()
        {
            if (_editor?.SelectedText.Length > 0)
            {
                TxtQuery.Text = _editor.SelectedText;
            }
            _lastIndex = 0;
            Activate();
            TxtQuery.Focus();
        }

        private void SearchForText()
        {
            string query = TxtQuery.Text;
            var comparison = ChkMatchCase.IsChecked == true ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            string text = _editor.Text;
            int index = _lastIndex <= text.Length ? text.IndexOf(query, _lastIndex, comparison) : -1;

            if (index == -1)
            {
                Library.UI.AlertUser("Search", $"Cannot find \"{query}\". Starting search from the top.");
                _lastIndex = 0;
                return;
            }

            // The next search resumes just past this match, so matches never overlap.
            _lastIndex = index + query.Length;
            _editor.Select(index, query.Length);
            _editor.ScrollToLine(_editor.Document.GetLineByOffset(index).LineNumber);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) => _isOpen = true;

        private void Window_Unloaded(object sender, RoutedEventArgs e) => _isOpen = false;

        private void BtnFindNext_Click(object sender, RoutedEventArgs e) => SearchForText();

        private void BtnCancel_Click(object sender, RoutedEventArgs e) => Close();

        private void TxtQuery_TextChanged(object sender, TextChangedEventArgs e)
        {
            BtnFindNext.IsEnabled = TxtQuery.Text != string.Empty;
        }

        private void TxtQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                SearchForText();
            }
        }
    }
}
