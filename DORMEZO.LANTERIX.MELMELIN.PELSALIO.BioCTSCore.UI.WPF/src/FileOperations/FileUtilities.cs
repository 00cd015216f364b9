using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using Microsoft.Win32;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations
{
    /// <summary>
    ///     Provides common utility methods for file operations across test case analyzers.
    /// </summary>
    public static partial class FileUtilities
    {
        #region File Type Filters

        /// <summary>
        ///     Gets the file filter for all files (*.*).
        /// </summary>
        public const string AllFileTypes = "All Files (*.*)|*.*";

        /// <summary>
        ///     Gets the file filter for binary/data files (*.bin, *.dat).
        /// </summary>
        public const string BinaryFileTypes = "Binary/Data Files (*.bin;*.dat)|*.bin;*.dat|All Files (*.*)|*.*";

        /// <summary>
        ///     Gets the default extension for binary files (.bin).
        /// </summary>
        public const string DefaultBinaryExtension = ".bin";

        /// <summary>
        ///     Gets the default extension for HTML reports (.html).
        /// </summary>
        public const string DefaultHtmlExtension = ".html";

        /// <summary>
        ///     Gets the default extension for text reports (.txt).
        /// </summary>
        public const string DefaultTextExtension = ".txt";

        /// <summary>
        ///     Gets the default extension for XML files (.xml).
        /// </summary>
        public const string DefaultXmlExtension = ".xml";

        /// <summary>
        ///     Gets the file filter for HTML report files.
        /// </summary>
        public const string HtmlReportFileTypes =
            "HTML Files (*.html)|*.html|" +
            "Text Files (*.txt)|*.txt|" +
            "All Files (*.*)|*.*";

        /// <summary>
        ///     Gets the file filter for report files.
        /// </summary>
        public const string ReportFileTypes =
            "All Files (*.*)|*.*|" +
            "Text Files (*.txt)|*.txt";

        /// <summary>
        ///     Gets the file filter for XML files.
        /// </summary>
        public const string XmlFileTypes =
            "XML Files (*.xml)|*.xml|" +
            "All Files (*.*)|*.*";

        #endregion File Type Filters

        #region File Metadata

        /// <summary>
        ///     Clears file metadata display from metadata TextBoxes.
        /// </summary>
        /// <param name="pathTextBox">TextBox for file path (required).</param>
        /// <param name="sizeTextBox">TextBox for file size (required).</param>
        /// <param name="countTextBox">Optional TextBox for item count (e.g., "Certificate Count").</param>
        /// <param name="overallResultTextBox">Optional TextBox for overall result (e.g., "Overall Result").</param>
        public static void ClearFileMetadataUI(
            TextBox pathTextBox,
            TextBox sizeTextBox,
            TextBox? countTextBox = null,
            TextBox? overallResultTextBox = null)
        {
            // Both TextBoxes are required, so a missing one throws before any field is cleared and
            // the display is never left half reset.
            if (pathTextBox == null) throw new ArgumentNullException(nameof(pathTextBox));
            if (sizeTextBox == null) throw new ArgumentNullException(nameof(sizeTextBox));

            pathTextBox.Text = string.Empty;
            sizeTextBox.Text = string.Empty;
            // The tooltip is reset as well because UpdateFileMetadataUI puts the exact byte count
            // there, and it would otherwise survive the clear.
            sizeTextBox.ToolTip = string.Empty;

            if (countTextBox is not null)
            {
                countTextBox.Text = string.Empty;
            }

            if (overallResultTextBox is not null)
            {
                overallResultTextBox.Text = string.Empty;
            }
        }

        /// <summary>
        ///     Shows a confirmation dialog for reloading a file (warns about unsaved changes).
        /// </summary>
        /// <returns>True if user confirms, false otherwise.</returns>
        public static bool ConfirmReload()
        {
            // Only an explicit Yes counts as confirmation; No, Cancel or closing the dialog all
            // return false.
            MessageBoxResult result = Library.UI.QueryUser(
                "Confirm Reload",
                "Are you sure you want to reload the file? Any unsaved changes will be lost.");

            return result == MessageBoxResult.Yes;
        }

        /// <summary>
        ///     Formats a file size in bytes to a human-readable string.
        /// </summary>
        /// <param name="bytes">File size in bytes.</param>
        /// <returns>Formatted string (e.g., "1.5 KB", "2.3 MB").</returns>
        public static string FormatFileSize(long bytes)
        {
            string[] sizes = ["B", "KB", "MB", "GB", "TB"];
            // Negative sizes never enter the loop and print with the "B" unit.
            double len = bytes;
            int order = 0;
            // The order bound stops at TB, so larger sizes stay in TB with a big number, for
            // example 2048 TB rather than 2 PB.
            while (len >= 1024 && order < sizes.Length - 1)
            {
                order++;
                // Each step divides by 1024, so 1536 bytes becomes 1.5 and prints as "1.5 KB".
                len /= 1024;
            }

            // "0.##" drops trailing zeros, so exactly 1024 bytes prints "1 KB" and values under
            // 1024 print as whole bytes such as "512 B".
            return $"{len:0.##} {sizes[order]}";
        }

        /// <summary>
        ///     Generates a report and writes it to a file.
        ///     Strips HTML tags from content if outputting to .txt file.
        /// </summary>
        /// <param name="outputPath">Path where the report will be saved.</param>
        /// <param name="content">Content to write (may contain HTML).</param>
        /// <param name="isHtml">Whether the report should be HTML format.</param>
        public static void GenerateReport(string outputPath, string content, bool isHtml = false)
        {
            if (outputPath == null) throw new ArgumentNullException(nameof(outputPath));
            if (content == null) throw new ArgumentNullException(nameof(content));

            try
            {
                // Strip HTML if writing to text file
                if (isHtml && outputPath.EndsWith(DefaultTextExtension, StringComparison.OrdinalIgnoreCase))
                {
                    // The lazy pattern "<.*?>" removes each tag separately rather than everything
                    // between the first '<' and the last '>'; entities such as &amp; are left as
                    // they are.
                    content = GenReportRegex().Replace(content, string.Empty);
                }

                // WriteAllText creates the file or overwrites an existing one at this path.
                File.WriteAllText(outputPath, content);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        ///     Generates a report and writes it to a file asynchronously.
        /// </summary>
        /// <param name="outputPath">Path where the report will be saved.</param>
        /// <param name="content">Content to write.</param>
        /// <param name="isHtml">Whether the report should be HTML format.</param>
        /// <param name="cancellationToken">Optional cancellation token.</param>
        public static async Task GenerateReportAsync(
            string outputPath,
            string content,
            bool isHtml,
            CancellationToken cancellationToken = default)
        {
            if (outputPath == null) throw new ArgumentNullException(nameof(outputPath));
            if (content == null) throw new ArgumentNullException(nameof(content));

            // The blocking write runs on the thread pool; the token is checked only before the
            // write starts and cannot interrupt it.
            await Task.Run(
                    () =>
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        GenerateReport(outputPath, content, isHtml);
                    },
                    cancellationToken)
                .ConfigureAwait(true);
        }

        #endregion File Metadata

        /// <summary>
        ///     Generates a report asynchronously and shows the save dialog, status updates, and success/error messages.
        /// </summary>
        /// <param name="sourceFilePath">Path to the source report file (used to derive the default report name).</param>
        /// <param name="getReportContent">Action that returns the full report content (may be expensive; called on background thread).</param>
        /// <param name="isHtml">Whether the report is HTML format.</param>
        /// <param name="defaultName">Report type label for the file name (e.g., "NameReport", "RelationshipReport").</param>
        /// <param name="statusManager">Optional status message manager for progress and results.</param>
        /// <param name="cancellationToken">Optional cancellation token.</param>
        /// <returns>True if the report was generated and saved successfully; false if cancelled, user cancelled dialog, or error.</returns>
        public static async Task<bool> GenerateReportAsync(
            string sourceFilePath,
            Func<string> getReportContent,
            bool isHtml,
            string defaultName = "Report",
            UIHelpers.StatusMessageManager? statusManager = null,
            CancellationToken cancellationToken = default)
        {
            if (getReportContent == null) throw new ArgumentNullException(nameof(getReportContent));

            // ValidateFileLoaded warns the user itself, so this path returns false without a
            // second message.
            if (!ValidateFileLoaded(sourceFilePath, "Report Generation"))
            {
                return false;
            }

            // A null or empty path means the save dialog was cancelled, which returns false with
            // no status message.
            string? outputPath = ShowSaveReportDialog(sourceFilePath, defaultName, isHtml);
            if (string.IsNullOrEmpty(outputPath))
            {
                return false;
            }

            try
            {
                statusManager?.SetMessage("Generating report...");
                // Content is built on a background thread, so getReportContent must not touch WPF
                // controls.
                string content = await Task.Run(
                    () =>
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        return getReportContent();
                    },
                    cancellationToken).ConfigureAwait(true);

                // This calls the (path, content, isHtml, token) overload; a write error propagates
                // to the catch blocks below, so the success message shows only when the file was written.
                await GenerateReportAsync(outputPath, content, isHtml, cancellationToken)
                    .ConfigureAwait(true);
                // The status and dialog calls run after a ConfigureAwait(true) await, so they
                // happen back on the UI thread.
                statusManager?.SetSuccess("Report generated.");
                ShowSuccessMessage("Report generation", outputPath);
                return true;
            }
            catch (OperationCanceledException)
            {
                statusManager?.SetError("Report generation cancelled.");
                return false;
            }
            catch (Exception ex)
            {
                // Any other exception, including one thrown by getReportContent, is reported both
                // in the status bar and in a warning dialog.
                statusManager?.SetError($"Error generating report: {ex.Message}");
                ShowErrorMessage("report generation", ex);
                return false;
            }
        }

        /// <summary>
        ///     Reads file metadata (size, path, etc.) for a given file path.
        /// </summary>
        /// <param name="filePath">Path to the file.</param>
        /// <returns>Tuple containing file path, formatted size string, and file size in bytes.</returns>
        public static (string FilePath, string FormattedSize, long SizeInBytes) GetFileMetadata(string? filePath)
        {
            // A missing or empty path gives empty strings and a size of 0, so callers never have
            // to handle a FileNotFoundException.
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return (string.Empty, string.Empty, 0);
            }

            // Existence is checked before FileInfo is created, but a file deleted between the two
            // calls can still throw when Length is read.
            FileInfo fileInfo = new(filePath);
            string sizeFormatted = FormatFileSize(fileInfo.Length);
            return (filePath, sizeFormatted, fileInfo.Length);
        }

        /// <summary>
        ///     Sanitizes a file name for use in file paths (replaces both invalid characters and spaces with underscores).
        /// </summary>
        /// <param name="fileName">File name to sanitize.</param>
        /// <returns>Sanitized file name safe for file paths.</returns>
        public static string SanitizeFileName(string? fileName)
        {
            // Null, empty and whitespace-only names all fall back to "field".
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return "field";
            }

            char[] invalidChars = Path.GetInvalidFileNameChars();
            // Runs of invalid characters become one separator because empty pieces are removed;
            // for example "a<>b" gives "a_b".
            string sanitized = string.Join(
                "_",
                fileName.Split(invalidChars, StringSplitOptions.RemoveEmptyEntries));

            // Also replace spaces with underscores for file paths
            sanitized = sanitized.Replace(" ", "_");

            // Remove multiple consecutive underscores
            while (sanitized.Contains("__"))
            {
                sanitized = sanitized.Replace("__", "_");
            }

            // After trimming, a name made only of invalid characters, spaces or underscores is
            // empty and falls back to "field".
            sanitized = sanitized.Trim('_');

            return !string.IsNullOrWhiteSpace(sanitized) ? sanitized : "field";
        }

        #region Button State Management

        /// <summary>
        ///     Sets all buttons to disabled state.
        /// </summary>
        /// <param name="config">Button configuration object.</param>
        public static void SetAllButtonsDisabled(ButtonStateConfig config)
        {
            // Each button is optional; null entries are skipped, so a window can pass only the
            // buttons it has.
            if (config == null) throw new ArgumentNullException(nameof(config));

            if (config.StopTestButton is not null)
            {
                Library.UI.DisableElement(config.StopTestButton);
            }

            if (config.OpenButton is not null)
            {
                Library.UI.DisableElement(config.OpenButton);
            }

            if (config.SaveButton is not null)
            {
                Library.UI.DisableElement(config.SaveButton);
            }

            if (config.TestButton is not null)
            {
                Library.UI.DisableElement(config.TestButton);
            }

            if (config.ReloadButton is not null)
            {
                Library.UI.DisableElement(config.ReloadButton);
            }

            if (config.GenerateReportButton is not null)
            {
                Library.UI.DisableElement(config.GenerateReportButton);
            }

            // The tree navigation buttons are disabled as part of "all".
            SetTreeButtonsEnabled(config, false);
        }

        /// <summary>
        ///     Sets button state for loaded file state (can test when file is loaded).
        /// </summary>
        /// <param name="config">Button configuration object.</param>
        public static void SetButtonsLoaded(ButtonStateConfig config)
        {
            // In the loaded state only Open and Test are enabled; Save, Reload and Report stay off.
            if (config == null) throw new ArgumentNullException(nameof(config));

            if (config.StopTestButton is not null)
            {
                Library.UI.DisableElement(config.StopTestButton);
            }

            if (config.SaveButton is not null)
            {
                Library.UI.DisableElement(config.SaveButton);
            }

            if (config.TestButton is not null)
            {
                Library.UI.EnableElement(config.TestButton);
            }

            if (config.ReloadButton is not null)
            {
                Library.UI.DisableElement(config.ReloadButton);
            }

            if (config.GenerateReportButton is not null)
            {
                Library.UI.DisableElement(config.GenerateReportButton);
            }

            SetTreeButtonsEnabled(config, false);

            // Open is enabled last, after the other buttons have been set.
            if (config.OpenButton is not null)
            {
                Library.UI.EnableElement(config.OpenButton);
            }
        }

        /// <summary>
        ///     Sets button state for post-test state (test completed).
        /// </summary>
        /// <param name="config">Button configuration object.</param>
        public static void SetButtonsPostTest(ButtonStateConfig config)
        {
            // After a test everything is enabled except Stop Test.
            if (config == null) throw new ArgumentNullException(nameof(config));

            if (config.StopTestButton is not null)
            {
                Library.UI.DisableElement(config.StopTestButton);
            }

            if (config.OpenButton is not null)
            {
                Library.UI.EnableElement(config.OpenButton);
            }

            if (config.SaveButton is not null)
            {
                Library.UI.EnableElement(config.SaveButton);
            }

            if (config.TestButton is not null)
            {
                Library.UI.EnableElement(config.TestButton);
            }

            if (config.ReloadButton is not null)
            {
                Library.UI.EnableElement(config.ReloadButton);
            }

            if (config.GenerateReportButton is not null)
            {
                Library.UI.EnableElement(config.GenerateReportButton);
            }

            SetTreeButtonsEnabled(config, true);
        }

        /// <summary>
        ///     Sets button state for testing state (test in progress).
        /// </summary>
        /// <param name="config">Button configuration object.</param>
        public static void SetButtonsTesting(ButtonStateConfig config)
        {
            // While a test runs, Stop Test is the only button enabled.
            if (config == null) throw new ArgumentNullException(nameof(config));

            if (config.StopTestButton is not null)
            {
                Library.UI.EnableElement(config.StopTestButton);
            }

            if (config.OpenButton is not null)
            {
                Library.UI.DisableElement(config.OpenButton);
            }

            if (config.SaveButton is not null)
            {
                Library.UI.DisableElement(config.SaveButton);
            }

            if (config.TestButton is not null)
            {
                Library.UI.DisableElement(config.TestButton);
            }

            if (config.ReloadButton is not null)
            {
                Library.UI.DisableElement(config.ReloadButton);
            }

            if (config.GenerateReportButton is not null)
            {
                Library.UI.DisableElement(config.GenerateReportButton);
            }

            SetTreeButtonsEnabled(config, false);
        }

        /// <summary>
        ///     Sets tree navigation buttons (Expand, Collapse, Issues) enabled/disabled.
        /// </summary>
        /// <param name="config">Button configuration object.</param>
        /// <param name="enabled">True to enable, false to disable.</param>
        public static void SetTreeButtonsEnabled(ButtonStateConfig config, bool enabled)
        {
            if (config == null) throw new ArgumentNullException(nameof(config));

            // The same five buttons are handled in both branches, so adding one means changing
            // both branches.
            if (enabled)
            {
                if (config.ExpandAllButton is not null)
                {
                    Library.UI.EnableElement(config.ExpandAllButton);
                }

                if (config.CollapseAllButton is not null)
                {
                    Library.UI.EnableElement(config.CollapseAllButton);
                }

                if (config.ExpandIssuesButton is not null)
                {
                    Library.UI.EnableElement(config.ExpandIssuesButton);
                }

                if (config.PreviousIssueButton is not null)
                {
                    Library.UI.EnableElement(config.PreviousIssueButton);
                }

                if (config.NextIssueButton is not null)
                {
                    Library.UI.EnableElement(config.NextIssueButton);
                }
            }
            else
            {
                if (config.ExpandAllButton is not null)
                {
                    Library.UI.DisableElement(config.ExpandAllButton);
                }

                if (config.CollapseAllButton is not null)
                {
                    Library.UI.DisableElement(config.CollapseAllButton);
                }

                if (config.ExpandIssuesButton is not null)
                {
                    Library.UI.DisableElement(config.ExpandIssuesButton);
                }

                if (config.PreviousIssueButton is not null)
                {
                    Library.UI.DisableElement(config.PreviousIssueButton);
                }

                if (config.NextIssueButton is not null)
                {
                    Library.UI.DisableElement(config.NextIssueButton);
                }
            }
        }

        #endregion Button State Management

        #region Error/Success Messages

        /// <summary>
        ///     Shows a standardized error message.
        /// </summary>
        /// <param name="operation">Operation name (e.g., "certificate loading", "report generation").</param>
        /// <param name="ex">Exception that occurred.</param>
        public static void ShowErrorMessage(string operation, Exception ex)
        {
            if (operation == null) throw new ArgumentNullException(nameof(operation));
            if (ex == null) throw new ArgumentNullException(nameof(ex));

            // The operation name goes into the text as given and also into the title, for example
            // "report generation Error".
            string message = $"Error during {operation}: {ex.Message}";
            Library.UI.WarnUser($"{operation} Error", message);
        }

        #endregion Error/Success Messages

        #region File Dialogs

        /// <summary>
        ///     Shows an open file dialog with specified filter and returns the selected file path.
        /// </summary>
        /// <param name="defaultExtension">Default file extension (default: .xml).</param>
        /// <param name="filter">File filter string (e.g., "XML Files (*.xml)|*.xml").</param>
        /// <param name="title">Dialog title (default: "Open File").</param>
        /// <returns>Selected file path, or null if cancelled.</returns>
        public static string? ShowOpenFileDialog(
            string defaultExtension,
            string filter,
            string title = "Open File")
        {
            if (defaultExtension == null) throw new ArgumentNullException(nameof(defaultExtension));
            if (filter == null) throw new ArgumentNullException(nameof(filter));
            if (title == null) throw new ArgumentNullException(nameof(title));

            OpenFileDialog openFileDialog = new()
            {
                Filter = filter,
                Title = title,
                DefaultExt = defaultExtension
            };

            // ShowDialog returns bool?; anything other than true, including null, counts as
            // cancelled.
            return openFileDialog.ShowDialog() != true ? null : openFileDialog.FileName;
        }

        /// <summary>
        ///     Shows a save file dialog with specified filter and default filename.
        /// </summary>
        /// <param name="defaultFileName">Default filename.</param>
        /// <param name="filter">File filter string (e.g., "XML Files (*.xml)|*.xml").</param>
        /// <param name="title">Dialog title (default: "Save File").</param>
        /// <returns>Selected file path, or null if cancelled.</returns>
        public static string? ShowSaveFileDialog(
            string defaultFileName,
            string filter,
            string title = "Save File")
        {
            if (defaultFileName == null) throw new ArgumentNullException(nameof(defaultFileName));
            if (filter == null) throw new ArgumentNullException(nameof(filter));
            if (title == null) throw new ArgumentNullException(nameof(title));

            SaveFileDialog saveFileDialog = new()
            {
                Filter = filter,
                Title = title,
                FileName = defaultFileName
            };

            // ShowDialog returns bool?; anything other than true, including null, counts as
            // cancelled.
            return saveFileDialog.ShowDialog() != true ? null : saveFileDialog.FileName;
        }

        /// <summary>
        ///     Shows a save file dialog for report generation with specified report type.
        /// </summary>
        /// <param name="sourceFilePath">Path to the source file (used to derive report name).</param>
        /// <param name="reportType">Report type label (e.g., "NameValidation", "RelationshipValidation").</param>
        /// <param name="isHtml">Whether report is HTML format.</param>
        /// <returns>Selected file path, or null if cancelled.</returns>
        public static string? ShowSaveReportDialog(string sourceFilePath, string reportType = "Report", bool isHtml = false)
        {
            if (sourceFilePath == null) throw new ArgumentNullException(nameof(sourceFilePath));
            if (reportType == null) throw new ArgumentNullException(nameof(reportType));

            // Default name example: "scan.bin" with type "Report" gives
            // "scan_Report_<timestamp>.txt", or ".html" when isHtml is set.
            string fileNameWithoutExt = Path.GetFileNameWithoutExtension(sourceFilePath);
            string timestamp = FileIO.TimeStamp;
            string defaultFileName = $"{fileNameWithoutExt}_{reportType}_{timestamp}";

            string reportFilter = isHtml ? HtmlReportFileTypes : ReportFileTypes;
            string defaultExtension = isHtml ? DefaultHtmlExtension : DefaultTextExtension;

            // The dialog title is built from the report type, so the label passed in should read
            // well to a user.
            return ShowSaveFileDialog(defaultFileName + defaultExtension, reportFilter, $"Save {reportType}");
        }

        #endregion File Dialogs

        /// <summary>
        ///     Shows a standardized success message.
        /// </summary>
        /// <param name="operation">Operation name (e.g., "Report generation", "Certificate loading").</param>
        /// <param name="details">Optional details to include in message.</param>
        public static void ShowSuccessMessage(string operation, string? details = null)
        {
            if (operation == null) throw new ArgumentNullException(nameof(operation));

            // Details, such as the saved path, go on a second line only when they are non-empty.
            string message = string.IsNullOrEmpty(details)
                ? $"{operation} completed successfully."
                : $"{operation} completed successfully.\n{details}";

            Library.UI.AlertUser($"{operation} Complete", message);
        }

        /// <summary>
        ///     Updates file metadata display in TextBoxes (file path and size).
        /// </summary>
        /// <param name="filePath">Path to the file.</param>
        /// <param name="pathTextBox">TextBox for displaying file path (required).</param>
        /// <param name="sizeTextBox">TextBox for displaying formatted file size (required).</param>
        public static void UpdateFileMetadataUI(string? filePath, TextBox pathTextBox, TextBox sizeTextBox)
        {
            if (pathTextBox == null) throw new ArgumentNullException(nameof(pathTextBox));
            if (sizeTextBox == null) throw new ArgumentNullException(nameof(sizeTextBox));

            (string, string, long) metadata = GetFileMetadata(filePath);
            // A missing file shows an empty path, an empty size and a "0 bytes" tooltip.
            pathTextBox.Text = metadata.Item1;
            sizeTextBox.Text = metadata.Item2;
            // "N0" formats the exact byte count with group separators for the current culture, for
            // example "1,536 bytes".
            sizeTextBox.ToolTip = $"{metadata.Item3:N0} bytes";
        }

        #region Validation

        /// <summary>
        ///     Validates that a file path exists and shows an error if not.
        /// </summary>
        /// <param name="filePath">File path to validate.</param>
        /// <param name="operationName">Name of the operation (for error message).</param>
        /// <returns>True if file exists, false otherwise.</returns>
        public static bool ValidateFileLoaded(string? filePath, string operationName)
        {
            if (operationName == null) throw new ArgumentNullException(nameof(operationName));

            // Only emptiness is checked; a non-empty path counts as loaded whether or not the file
            // exists.
            if (string.IsNullOrEmpty(filePath))
            {
                Library.UI.WarnUser(operationName + " Error", "No file is currently loaded.");
                return false;
            }

            return true;
        }

        #endregion Validation

        #region Button Configuration Types

        /// <summary>
        ///     Configuration object for button state management.
        /// </summary>
        public class ButtonStateConfig
        {
            /// <summary>
            ///     Gets or sets the Collapse All button.
            /// </summary>
            public Button? CollapseAllButton
            {
                get;
                set;
            }

            /// <summary>
            ///     Gets or sets the Expand All button.
            /// </summary>
            public Button? ExpandAllButton
            {
                get;
                set;
            }

            /// <summary>
            ///     Gets or sets the Expand Issues button.
            /// </summary>
            public Button? ExpandIssuesButton
            {
                get;
                set;
            }

            /// <summary>
            ///     Gets or sets the Generate Report button.
            /// </summary>
            public Button? GenerateReportButton
            {
                get;
                set;
            }

            /// <summary>
            ///     Gets or sets the Next Issue button.
            /// </summary>
            public Button? NextIssueButton
            {
                get;
                set;
            }

            /// <summary>
            ///     Gets or sets the Open button.
            /// </summary>
            public Button? OpenButton
            {
                get;
                set;
            }

            /// <summary>
            ///     Gets or sets the Previous Issue button.
            /// </summary>
            public Button? PreviousIssueButton
            {
                get;
                set;
            }

            /// <summary>
            ///     Gets or sets the Reload button.
            /// </summary>
            public Button? ReloadButton
            {
                get;
                set;
            }

            /// <summary>
            ///     Gets or sets the Save button.
            /// </summary>
            public Button? SaveButton
            {
                get;
                set;
            }

            /// <summary>
            ///     Gets or sets the Stop Test button.
            /// </summary>
            public Button? StopTestButton
            {
                get;
                set;
            }

            /// <summary>
            ///     Gets or sets the Test button.
            /// </summary>
            public Button? TestButton
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Non-greedy match of a single tag, used only when HTML is written to a .txt report.
        /// </summary>
        private static Regex GenReportRegex() => new Regex("<.*?>");

        #endregion Button Configuration Types
    }
}
