using Microsoft.Win32;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations
{
    /// <summary>
    /// Helper class for creating standardized file dialogs
    /// </summary>
    public static class FileDialogs
    {
        /// <summary>
        /// Creates an open file dialog with the specified settings
        /// </summary>
        /// <param name="multiselect">Whether multiple files may be selected</param>
        /// <param name="defaultExt">Default file extension</param>
        /// <param name="filter">File filter</param>
        /// <returns>Configured OpenFileDialog</returns>
        public static OpenFileDialog OpenFileDialog(bool multiselect, string defaultExt, string filter)
        {
            // Null is rejected, but an empty string is accepted as no default extension.
            if (defaultExt == null) throw new ArgumentNullException(nameof(defaultExt));
            if (filter == null) throw new ArgumentNullException(nameof(filter));

            // With RestoreDirectory false, the directory the user browsed to is not restored when
            // the dialog closes.
            return new OpenFileDialog
            {
                RestoreDirectory = false,
                Multiselect = multiselect,
                DefaultExt = defaultExt,
                Filter = filter
            };
        }

        /// <summary>
        /// Creates a folder selection dialog
        /// </summary>
        /// <returns>Configured folder browser dialog</returns>
        public static System.Windows.Forms.FolderBrowserDialog OpenFolderDialog()
        {
            var dialog = Library.FileIO.OpenFolderDialog();
            dialog.Description = "Select Folder";
            return dialog;
        }

        /// <summary>
        /// Creates a save file dialog with the specified filter
        /// </summary>
        /// <param name="defaultExt">Default file extension</param>
        /// <param name="filter">File filter (e.g., "Text files (*.txt)|*.txt|All files (*.*)|*.*")</param>
        /// <returns>Configured SaveFileDialog</returns>
        public static SaveFileDialog SaveFileDialog(string defaultExt, string filter)
        {
            if (defaultExt == null) throw new ArgumentNullException(nameof(defaultExt));
            if (filter == null) throw new ArgumentNullException(nameof(filter));

            // AddExtension appends DefaultExt when the typed name has no extension.
            return new SaveFileDialog
            {
                DefaultExt = defaultExt,
                Filter = filter,
                AddExtension = true
            };
        }
    }
}
