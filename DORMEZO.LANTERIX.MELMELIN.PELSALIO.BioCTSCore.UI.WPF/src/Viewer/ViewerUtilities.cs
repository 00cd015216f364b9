using System.Collections;
using System.Diagnostics;
using Microsoft.CSharp.RuntimeBinder;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.TreeViewElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using ICSharpCode.AvalonEdit;
using System.Windows.Controls;
using System.Windows.Threading;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer
{
    public static class ViewerUtilities
    {
        public static void ClearSummary(TextEditor? summaryTextBox)
        {
            if (summaryTextBox is not null)
            {
                summaryTextBox.Text = string.Empty;
            }
        }

        public static void ClearViewer(
            Action? clearMetadata,
            TextEditor? summaryTextBox,
            TreeView? treeView,
            StatusMessageManager? statusManager)
        {
            // Each part is optional. Null controls and actions are skipped, so partially built
            // views can still be cleared.
            clearMetadata?.Invoke();
            ClearSummary(summaryTextBox);

            if (treeView is not null)
            {
                // Setting ItemsSource to null removes the tree's items rather than only the
                // selection.
                treeView.ItemsSource = null;
            }

            statusManager?.Reset();
        }

        /// <summary>
        /// Counts every element at every depth by late binding, so any sequence of objects exposing
        /// Elements or Children works. Elements wins when both exist, and Children is only read
        /// when Elements is null. Example: two top-level items, one holding three children, gives 2
        /// + 3 = 5. A null input returns 0.
        /// </summary>
        public static int CountElementsRecursive(dynamic elements)
        {
            var count = 0;
            if (elements == null)
            {
                return count;
            }

            // A missing Elements member falls back to Children. Any other failure to enumerate or
            // bind a member stops the count there and returns the
            // partial total instead of throwing. The result can therefore be lower than the real
            // number of elements.
            try
            {
                foreach (var element in elements)
                {
                    count++;

                    // Process children if available
                    dynamic? children = null;
                    try
                    {
                        children = element.Elements;
                    }
                    catch (RuntimeBinderException)
                    {
                        // No Elements member; Children is read below
                    }

                    if (children != null)
                    {
                        count += CountElementsRecursive(children);
                    }
                    else if (element.Children != null)
                    {
                        count += CountElementsRecursive(element.Children);
                    }
                }
            }
            catch
            {
                // If we can't enumerate or access properties, just return what we have
            }

            return count;
        }

        public static async Task ExecuteTestAsync<TViewModel>(
            Func<Task> testAction,
            Action populateTreeView,
            Func<Task> generateSummary,
            TreeViewStateManager<TViewModel> treeStateManager,
            Func<TViewModel, string> pathGenerator,
            Func<string, TViewModel?> nodeFinder,
            Func<TViewModel, IEnumerable<TViewModel>> childrenGetter,
            StatusMessageManager? statusManager,
            ViewerButtonStateCoordinator buttonStateCoordinator,
            TextBox? overallResultTextBox,
            TextEditor? summaryTextBox,
            CancellationToken cancellationToken = default)
            where TViewModel : class
        {
            // Update UI to testing state
            buttonStateCoordinator.SetTesting();
            // The overall result is cleared before the try. It stays empty if the test fails.
            statusManager?.SetTesting();

            // Clear result textbox
            if (overallResultTextBox != null)
                overallResultTextBox.Text = string.Empty;

            // The token only reaches the state restore step. testAction, populateTreeView and
            // generateSummary cannot observe it, so cancellation is seen only if they throw
            // OperationCanceledException themselves.
            try
            {
                // Capture tree state before testing
                treeStateManager.CaptureState(pathGenerator, childrenGetter);

                // Run the actual test (includes clearing errors and running validation)
                await testAction();

                // Update view with side effects (e.g., sorting/filtering for validators)
                populateTreeView();

                // Restore tree view state
                await treeStateManager.RestoreStateWithRetryAsync(
                    pathGenerator,
                    nodeFinder,
                    maxRetries: 5,
                    delayMs: 50,
                    cancellationToken);

                // Update UI to post-test state (showing results)
                buttonStateCoordinator.SetPostTest();

                // Generate test summary
                await generateSummary();
            }
            catch (OperationCanceledException)
            {
                // On cancel or failure the buttons return to the post-test state, and both the
                // summary and the overall result are blanked. No partial result stays visible.
                statusManager?.SetError("Test cancelled");
                buttonStateCoordinator.SetPostTest();
                ClearSummary(summaryTextBox);
                if (overallResultTextBox != null)
                    overallResultTextBox.Text = string.Empty;
            }
            catch (Exception ex)
            {
                // Any other exception becomes a status message and is not rethrown. The caller
                // sees a completed task either way.
                statusManager?.SetError($"Error during testing: {ex.Message}");
                buttonStateCoordinator.SetPostTest();
                ClearSummary(summaryTextBox);
                if (overallResultTextBox != null)
                    overallResultTextBox.Text = string.Empty;
            }
        }

        /// <summary>
        ///     Executes a complete test workflow for file viewer tests, including state capture, test execution,
        ///     view updates, state restoration, and result display.
        /// </summary>
        /// <param name="config">The test workflow configuration</param>
        /// <param name="cancellationToken">Cancellation token to cancel the operation</param>
        public static async Task ExecuteTestWorkflowAsync(TestWorkflowConfig config, CancellationToken cancellationToken = default)
        {
            // Set testing state
            config.SetButtonsTesting?.Invoke();
            config.SetTestingStatus?.Invoke();

            // Cancellation is checked between steps but not before restoring state. Once the view
            // has been updated, the captured state is still given a chance to come back before the
            // token is observed again.
            try
            {
                // Check if operation was cancelled
                cancellationToken.ThrowIfCancellationRequested();

                // Step 1: Capture tree state (if needed)
                if (config.CaptureState is not null)
                    await config.CaptureState(cancellationToken).ConfigureAwait(true);

                // Step 2: Execute the test with cancellation token
                cancellationToken.ThrowIfCancellationRequested();
                if (config.ExecuteTest is not null)
                    await config.ExecuteTest(cancellationToken).ConfigureAwait(true);

                // Step 3: Check if operation was cancelled before updating UI
                cancellationToken.ThrowIfCancellationRequested();
                config.UpdateView?.Invoke();

                // Step 4: Restore tree view state (if tree navigator exists)
                if (config.RestoreState is not null)
                    await config.RestoreState(cancellationToken).ConfigureAwait(true);

                // Step 5: Set results and post-test state
                config.SetResultStatus?.Invoke(config.OverallResult);
                // The result status is only set on the success path. Every exit, including cancel
                // and error, leaves the buttons in the post-test state so the user can run again.
                config.SetButtonsPostTest?.Invoke();
            }
            catch (OperationCanceledException)
            {
                // Cancellation reports a status only and never sets a result. An earlier result
                // display is left as it was.
                config.SetErrorStatus?.Invoke("Test cancelled.");
                config.SetButtonsPostTest?.Invoke();
            }
            catch (Exception ex)
            {
                config.SetErrorStatus?.Invoke($"Error during testing: {ex.Message}");
                config.SetButtonsPostTest?.Invoke();
            }
        }

        /// <summary>
        ///     Executes an operation with progress indication and proper state management for button states.
        /// </summary>
        /// <typeparam name="T">The return type of the operation</typeparam>
        /// <param name="operation">The function to execute (receives cancellation token)</param>
        /// <param name="statusLabel">Control to update with status messages</param>
        /// <param name="progressBar">Control to show progress animation</param>
        /// <param name="startMessage">Message to show when operation starts</param>
        /// <param name="completeMessage">Message to show when operation completes</param>
        /// <param name="dispatcher">Dispatcher for UI updates from background threads</param>
        /// <param name="cancellationToken">Token to cancel the operation</param>
        /// <returns>The result of the executed operation</returns>
        public static async Task<T> ExecuteWithProgressAsync<T>(
            Func<CancellationToken, Task<T>> operation,
            ContentControl statusLabel,
            ProgressBar progressBar,
            string startMessage,
            string completeMessage,
            Dispatcher dispatcher,
            CancellationToken cancellationToken = default)
        {
            // Set UI to show busy state
            await dispatcher.InvokeAsync(() =>
            {
                // This busy update is queued with the token and runs before the try. If the token
                // is already cancelled, it throws here and the status label and progress bar are
                // left untouched.
                statusLabel.Content = startMessage;
                progressBar.IsIndeterminate = true;
            }, DispatcherPriority.Normal, cancellationToken).Task.ConfigureAwait(true);

            // The operation's result is returned only after the completion update runs. That
            // update takes the token, so a cancel arriving after the operation finishes is still
            // reported as cancelled, and the result is discarded.
            try
            {
                // Execute the operation
                var result = await operation(cancellationToken).ConfigureAwait(true);

                // Update UI on completion
                await dispatcher.InvokeAsync(() =>
                {
                    progressBar.IsIndeterminate = false;
                    statusLabel.Content = completeMessage;
                }, DispatcherPriority.Normal, cancellationToken).Task.ConfigureAwait(true);

                return result;
            }
            catch (OperationCanceledException)
            {
                // Handle cancellation
                await dispatcher.InvokeAsync(() =>
                {
                    // This reset is queued without the token, so the progress bar still stops even
                    // though cancellation has been requested. The exception is then rethrown to
                    // the caller.
                    progressBar.IsIndeterminate = false;
                    statusLabel.Content = "Operation cancelled.";
                }).Task.ConfigureAwait(true);
                throw;
            }
            catch
            {
                // Handle failure
                await dispatcher.InvokeAsync(() =>
                {
                    // Every failure clears the busy state the same way and is rethrown unchanged.
                    // Callers still have to handle it.
                    progressBar.IsIndeterminate = false;
                    statusLabel.Content = "Operation failed.";
                }).Task.ConfigureAwait(true);
                throw;
            }
        }

        /// <summary>
        ///     Generates a summary for the tested object and displays it in a text box.
        /// </summary>
        /// <typeparam name="T">The type of object to generate a summary for</typeparam>
        /// <param name="dataSource">The object to generate the summary for</param>
        /// <param name="summaryTextBox">Control to display the summary in</param>
        /// <param name="getSummary">Function that returns the summary text</param>
        /// <param name="cancellationToken">Token to cancel the operation</param>
        public static async Task GenerateAndDisplaySummaryAsync<T>(
            T dataSource,
            TextEditor summaryTextBox,
            Func<T, Task<string>> getSummary,
            CancellationToken cancellationToken = default)
        {
            // Don't process if operation has been cancelled
            cancellationToken.ThrowIfCancellationRequested();

            // A null data source clears the summary instead of calling getSummary. The
            // cancellation check above runs first, so a cancelled call throws even for null.
            if (dataSource == null)
            {
                ClearSummary(summaryTextBox);
                return;
            }

            try
            {
                // ConfigureAwait(true) resumes on the captured context. This keeps the text editor
                // assignments below on the UI thread.
                var summaryText = await getSummary(dataSource).ConfigureAwait(true);

                // An empty or null summary shows a fixed message, so the box never looks blank
                // after a successful run.
                if (!string.IsNullOrEmpty(summaryText))
                    summaryTextBox.Text = summaryText;
                else
                    summaryTextBox.Text = "Unable to generate summary.";
            }
            catch (Exception ex)
            {
                // Exceptions from getSummary are shown as text and swallowed. Only the initial
                // cancellation check propagates.
                summaryTextBox.Text = $"Error generating summary: {ex.Message}";
            }

            // This scroll runs in every non-null case, including error text.
            summaryTextBox.ScrollToHome();
        }

        public static void LoadViewerFile(
            string filePath,
            Action clearTreeAndDataGrid,
            Action clearMetadata,
            TextEditor summaryTextBox,
            TextBox pathTextBox,
            TextBox sizeTextBox,
            Action<string> loadAndParseFile,
            Action populateTreeView,
            Action? updateAdditionalMetadata,
            Action testFile,
            StatusMessageManager? statusManager,
            Button expandButton,
            Button collapseButton)
        {
            // This synchronous variant has no exception handling. A parse failure propagates
            // before the buttons are enabled and before testFile runs.
            clearTreeAndDataGrid();
            PreLoad(clearMetadata, () => ClearSummary(summaryTextBox));
            FileUtilities.UpdateFileMetadataUI(filePath, pathTextBox, sizeTextBox);
            loadAndParseFile(filePath);

            updateAdditionalMetadata?.Invoke();
            PostLoad(populateTreeView, () => statusManager?.SetReadyToTest(), expandButton, collapseButton);
            // The test starts only after the tree is populated and the status reads ready.
            testFile();
        }

        /// <summary>
        ///     Common file loading workflow for both Element-based and XML BioObject viewers.
        ///     Handles the sequence of clearing, updating metadata, parsing, and post-load setup.
        ///     This method manages file change monitoring internally and only starts it on successful load.
        /// </summary>
        /// <param name="filePath">Path to the file being loaded</param>
        /// <param name="clearTreeAndDataGrid">Async action to clear tree view and data grid</param>
        /// <param name="clearMetadata">Action to clear metadata view</param>
        /// <param name="summaryTextBox">Text box to display summary</param>
        /// <param name="pathTextBox">Text box for file path display</param>
        /// <param name="sizeTextBox">Text box for file size display</param>
        /// <param name="loadAndParseFile">Async action to load and parse the file</param>
        /// <param name="populateTreeView">Async action to populate the tree view after loading</param>
        /// <param name="updateAdditionalMetadata">Optional (Legacy/XML only) action to update additional metadata (e.g., record counts for Legacy/XML viewers)</param>
        /// <param name="postLoadSetup">Optional post-load setup action (e.g., setting test status, starting file monitoring)</param>
        /// <param name="statusManager">Status message manager for loading feedback</param>
        /// <param name="expandButton">Button to expand all tree nodes</param>
        /// <param name="collapseButton">Button to collapse all tree nodes</param>
        /// <param name="fileChangeMonitor">Optional file change monitor to stop before load and start after successful load</param>
        public static async Task LoadViewerFileAsync(
            string filePath,
            Func<Task> clearTreeAndDataGrid,
            Action clearMetadata,
            TextEditor summaryTextBox,
            TextBox pathTextBox,
            TextBox sizeTextBox,
            Func<string, Task> loadAndParseFile,
            Func<Task> populateTreeView,
            Action? updateAdditionalMetadata,
            Action? postLoadSetup,
            StatusMessageManager? statusManager,
            Button expandButton,
            Button collapseButton,
            FileChangeMonitor? fileChangeMonitor)
        {
            // Monitoring is stopped first, so the viewer does not react to the file while it is
            // being reloaded. On failure it stays stopped. The error is shown and rethrown, and
            // the next successful load restarts monitoring for the new path.
            try
            {
                // Stop monitoring before loading to prevent conflicts during file operations
                fileChangeMonitor?.StopMonitoring();

                statusManager?.SetMessage("Loading file...");

                if (clearTreeAndDataGrid is not null)
                    await clearTreeAndDataGrid().ConfigureAwait(true);

                PreLoad(clearMetadata, () => ClearSummary(summaryTextBox));
                FileUtilities.UpdateFileMetadataUI(filePath, pathTextBox, sizeTextBox);

                if (loadAndParseFile is not null)
                    await loadAndParseFile(filePath).ConfigureAwait(true);

                updateAdditionalMetadata?.Invoke();

                if (populateTreeView is not null)
                    await populateTreeView().ConfigureAwait(true);

                // The tree was already populated by the awaited call above. An empty action is
                // passed so PostLoad only enables the buttons and sets the ready status.
                PostLoad(() => { }, () => statusManager?.SetReadyToTest(), expandButton, collapseButton);

                // Call viewer-specific post-load setup (e.g., setting test status, starting file monitoring)
                postLoadSetup?.Invoke();

                // Start monitoring only after successful load to monitor the new file
                fileChangeMonitor?.StartMonitoring(filePath);
            }
            catch (Exception ex)
            {
                statusManager?.SetError($"Error loading file: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// Order matters: the view is populated before expand and collapse are enabled, and the
        /// ready status is set last.
        /// </summary>
        public static void PostLoad(
            Action? populateView,
            Action? setReadyStatus,
            Button? expandButton = null,
            Button? collapseButton = null)
        {
            populateView?.Invoke();

            if (expandButton is not null)
                expandButton.IsEnabled = true;
            if (collapseButton is not null)
                collapseButton.IsEnabled = true;

            // Optionally set status to ready after post-load tasks
            setReadyStatus?.Invoke();
        }

        /// <summary>
        /// Metadata is cleared before the viewer. Both actions are optional.
        /// </summary>
        public static void PreLoad(Action? clearMetadata, Action? clearViewer)
        {
            clearMetadata?.Invoke();
            clearViewer?.Invoke();
        }

        /// <summary>
        ///     Configuration object for standardized test workflow execution
        /// </summary>
        public class TestWorkflowConfig
        {
            /// <summary>
            ///     The overall test result that needs to be set after the test completes
            /// </summary>
            public eOverallResult OverallResult { get; set; }

            /// <summary>
            ///     Action to capture the current state of the file view before testing
            /// </summary>
            public Func<CancellationToken, Task>? CaptureState { get; set; }

            /// <summary>
            ///     Action to execute the actual test workflow
            /// </summary>
            public Func<CancellationToken, Task>? ExecuteTest { get; set; }

            /// <summary>
            ///     Action to update the view with side effects (e.g., sorting/filtering)
            /// </summary>
            public Action? UpdateView { get; set; }

            /// <summary>
            ///     Action to restore the captured state after the test completes
            /// </summary>
            public Func<CancellationToken, Task>? RestoreState { get; set; }

            /// <summary>
            ///     Action to set the result status message
            /// </summary>
            public Action<eOverallResult>? SetResultStatus { get; set; }

            /// <summary>
            ///     Action to set the post-test button state
            /// </summary>
            public Action? SetButtonsPostTest { get; set; }

            /// <summary>
            ///     Action to set the testing button state
            /// </summary>
            public Action? SetButtonsTesting { get; set; }

            /// <summary>
            ///     Action to set status message when test is in progress
            /// </summary>
            public Action? SetTestingStatus { get; set; }

            /// <summary>
            ///     Action to set error message when test fails
            /// </summary>
            public Action<string>? SetErrorStatus { get; set; }
        }
    }
}
