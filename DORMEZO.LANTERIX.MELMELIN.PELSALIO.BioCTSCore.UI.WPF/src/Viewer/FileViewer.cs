using System;
using System.Threading;
using System.Threading.Tasks;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer
{
    /// <summary>
    /// Base class for file viewers providing common load, save, test and report operations.
    /// </summary>
    public abstract class FileViewer
    {
        #region Protected Properties

        /// <summary>
        /// Gets the button state configuration for this viewer.
        /// </summary>
        protected FileOperations.FileUtilities.ButtonStateConfig? ButtonConfig { get; set; }

        /// <summary>
        /// Gets the UI dispatcher for thread-safe operations.
        /// </summary>
        protected System.Windows.Threading.Dispatcher? Dispatcher { get; set; }

        /// <summary>
        /// Gets the status message manager for this viewer.
        /// </summary>
        protected UIHelpers.StatusMessageManager? StatusManager { get; set; }

        #endregion

        #region Protected Methods - Abstract Requirements

        /// <summary>
        /// Gets the current file path from the derived class.
        /// This must be implemented by derived classes to provide the current data source path.
        /// </summary>
        protected abstract string GetCurrentFilePath();

        /// <summary>
        /// Loads file content internally. This should be overridden by derived classes
        /// to implement specific file loading logic.
        /// </summary>
        /// <param name="filePath">Path to the file to load.</param>
        /// <param name="cancellationToken">Token to observe for cancellation.</param>
        protected abstract Task LoadFileInternalAsync(string filePath, CancellationToken cancellationToken = default);

        /// <summary>
        /// Saves the current file internally. This should be overridden by derived classes.
        /// </summary>
        /// <param name="filePath">Path where the file should be saved.</param>
        protected abstract void SaveFileInternal(string filePath);

        /// <summary>
        /// Performs the actual test operation. This should be overridden by derived classes.
        /// </summary>
        /// <param name="cancellationToken">Token to observe for cancellation.</param>
        protected abstract Task TestFileInternalAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Generates a report from the provided content.
        /// </summary>
        /// <param name="getReportContent">Function that returns the report content to save.</param>
        /// <param name="isHtml">Whether the content is HTML format.</param>
        /// <param name="defaultName">Default filename if no current file path.</param>
        /// <param name="cancellationToken">Token to observe for cancellation.</param>
        /// <returns>True if report generation succeeded, false otherwise.</returns>
        protected virtual Task<bool> GenerateReportAsync(Func<string> getReportContent, bool isHtml, string defaultName = "Report", CancellationToken cancellationToken = default)
        {
            // The current path is read when this is called, so a report always follows whichever
            // file is loaded at that moment; the content delegate is passed through unevaluated.
            return FileOperations.FileUtilities.GenerateReportAsync(
                GetCurrentFilePath(),
                getReportContent,
                isHtml,
                defaultName,
                StatusManager,
                cancellationToken);
        }

        /// <summary>
        /// Loads a file using the derived class's implementation.
        /// </summary>
        /// <param name="filePath">Path to the file to load.</param>
        /// <param name="cancellationToken">Token to observe for cancellation.</param>
        /// <returns>True if load succeeded, false otherwise.</returns>
        protected virtual async Task<bool> LoadFileAsync(string filePath, CancellationToken cancellationToken = default)
        {
            // A null or empty path fails quietly, without touching the status line or showing a
            // message box.
            if (string.IsNullOrEmpty(filePath))
                return false;

            try
            {
                StatusManager?.SetMessage("Loading file...");
                // ConfigureAwait(true) resumes on the captured context, so the status updates that
                // follow run on the UI thread when this is awaited from the UI.
                await LoadFileInternalAsync(filePath, cancellationToken).ConfigureAwait(true);
                StatusManager?.SetSuccess("Load complete.");
                return true;
            }
            catch (OperationCanceledException)
            {
                // Cancellation is caught before the general handler so it only updates the status
                // line and shows no error dialog.
                StatusManager?.SetError("Load cancelled.");
                return false;
            }
            catch (Exception ex)
            {
                // Any other failure is reported twice: once on the status line and once through
                // the error message helper.
                StatusManager?.SetError($"Error loading file: {ex.Message}");
                FileOperations.FileUtilities.ShowErrorMessage("loading file", ex);
                return false;
            }
        }

        /// <summary>
        /// Saves the current file using the derived class's implementation.
        /// </summary>
        /// <param name="filePath">Path where the file should be saved.</param>
        /// <returns>True if save succeeded, false otherwise.</returns>
        protected virtual bool SaveFile(string filePath)
        {
            // As with loading, a null or empty path returns false without any status message.
            if (string.IsNullOrEmpty(filePath))
                return false;

            try
            {
                // Saved status and the success message are shown only after the save delegate
                // returns without throwing.
                SaveFileInternal(filePath);
                StatusManager?.SetFileSaved();
                FileOperations.FileUtilities.ShowSuccessMessage("File save");
                return true;
            }
            catch (Exception ex)
            {
                StatusManager?.SetError($"Error saving file: {ex.Message}");
                FileOperations.FileUtilities.ShowErrorMessage("saving file", ex);
                return false;
            }
        }

        /// <summary>
        /// Sets buttons to post-test state using the configured button collection.
        /// </summary>
        protected void SetButtonsPostTest()
        {
            FileOperations.FileUtilities.SetButtonsPostTest(ButtonConfig);
        }

        /// <summary>
        /// Sets buttons to testing state using the configured button collection.
        /// </summary>
        protected void SetButtonsTesting()
        {
            FileOperations.FileUtilities.SetButtonsTesting(ButtonConfig);
        }

        /// <summary>
        /// Tests the currently loaded file using the derived class's implementation.
        /// Performs common testing setup and finalization, delegating to TestFileInternalAsync() for the actual test operation.
        /// </summary>
        /// <param name="cancellationToken">Token to observe for cancellation.</param>
        /// <returns>True if test succeeded, false otherwise.</returns>
        protected virtual async Task<bool> TestFileAsync(CancellationToken cancellationToken = default)
        {
            // Testing needs a loaded file; the check runs before any button state changes, so an
            // early return leaves the buttons untouched.
            if (!FileOperations.FileUtilities.ValidateFileLoaded(GetCurrentFilePath(), "Test"))
                return false;

            try
            {
                // Set buttons to testing state to prevent modifications
                SetButtonsTesting();

                // Show testing status
                StatusManager?.SetTesting();

                // Perform the actual test operation (implemented by derived classes)
                await TestFileInternalAsync(cancellationToken).ConfigureAwait(true);

                // Report final status
                StatusManager?.SetSuccess("Test complete.");
                // Buttons are reset in the finally block below, so success, cancellation and
                // errors all leave the buttons in the post-test state.
                return true;
            }
            catch (OperationCanceledException)
            {
                StatusManager?.SetError("Test cancelled.");
                return false;
            }
            catch (Exception ex)
            {
                // Unlike load and save, a test failure only updates the status line and shows no
                // error dialog.
                StatusManager?.SetError($"Error during testing: {ex.Message}");
                return false;
            }
            finally
            {
                // Reset buttons after testing completes
                SetButtonsPostTest();
            }
        }

        #endregion
    }
}
