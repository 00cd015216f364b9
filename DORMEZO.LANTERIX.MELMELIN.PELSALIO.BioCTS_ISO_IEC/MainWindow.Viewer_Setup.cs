namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;

    using ICSharpCode.AvalonEdit.Folding;

    using BioCTSCore.UI.WPF.BackgroundRenderers;
    using BioCTSCore.UI.WPF.TreeViewElements;
    using BioCTSCore.UI.WPF.UIHelpers;
    using BioCTSCore.UI.WPF.Viewer;

    using FileViewer.ViewModels;

    using XML.Classes;

    /// <summary>
    /// The main application window.
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Methods

        /// <summary>
        /// Shows the row details of the first row in the binary field details DataGrid.
        /// </summary>
        private void Viewer_Binary_ExpandFirstFieldDetailsRow()
        {
            // The layout pass has to run first so that row containers exist; until then
            // ContainerFromItem can return null and the details would stay hidden.
            Dg_Editor_Binary_FieldDetails.UpdateLayout();

            if (Dg_Editor_Binary_FieldDetails.Items.Count <= 0)
                return;

            var item = Dg_Editor_Binary_FieldDetails.Items[0];
            // The container is checked by type because it can still be missing, for example when
            // the row is virtualized; in that case nothing is expanded.
            if (Dg_Editor_Binary_FieldDetails.ItemContainerGenerator.ContainerFromItem(item) is DataGridRow row)
            {
                row.DetailsVisibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Gives the binary structure tree view the focus if it does not have it yet.
        /// </summary>
        private void Viewer_Binary_FocusStructureTree()
        {
             // A null tree gives null here, which is not false, so the call is skipped rather than
             // failing.
             if (Tree_Editor_Binary_Structure?.IsFocused == false)
            {
                Tree_Editor_Binary_Structure.Focus();
            }
        }

        /// <summary>
        /// Sets up binary-specific editor features including event handling.
        /// </summary>
        /// <param name="managers">Managers instance for accessing state, UI, and file operations.</param>
        private void Viewer_Binary_SetupEditorFeatures(ViewerManagers<BinaryNodeViewModel, UI.BinaryTreeNodeItem> managers)
        {
            // Binary field DataGrid event
            Dg_Editor_Binary_FieldDetails.CellEditEnding += OnViewer_Binary_FieldDataGridCellEditEnding;

            // File change monitoring
            managers.FileChangeMonitor.FileChanged += managers.EventCoordinator.HandleFileChanged;

            // The binary viewer shows a selected field's bytes in its hex editor.
            managers.Config.HasHexEditorControls = Hex_Editor_Binary_RawData != null;

            // Stop button off
            if (Btn_Editor_Binary_Stop != null)
                Btn_Editor_Binary_Stop.IsEnabled = false;
        }

        /// <summary>
        /// Gets all elements of the loaded XML tester.
        /// </summary>
        /// <returns>The elements of the XML tester, or <c>null</c> if it is not an <c>Element</c>.</returns>
        private IEnumerable<Element>? Viewer_Xml_GetAllElements()
        {
            // Return null if no element is loaded
            return _viewer_Xml_CtsTester is Element element ? element.GetAllElements() : null;
        }

        /// <summary>
        /// Gets all elements of the loaded XML tester.
        /// </summary>
        /// <returns>The elements of the XML tester, or <c>null</c> if it is not an <c>Element</c>.</returns>
        private IEnumerable<Element>? Viewer_Xml_GetTesterElements()
        {
            // Return null if no element is loaded
            return _viewer_Xml_CtsTester is Element element ? element.GetAllElements() : null;
        }

        /// <summary>
        /// Sets up XML-specific editor features including event handling,
        /// folding, and issue highlighting.
        /// </summary>
        /// <param name="managers">Managers instance for accessing state, UI, and file operations.</param>
        private void Viewer_Xml_SetupEditorFeatures(ViewerManagers<XmlNodeViewModel, Element> managers)
        {
            // Watch for changes in the source file being edited (e.g., external changes)
            managers.FileChangeMonitor.FileChanged += managers.EventCoordinator.HandleFileChanged;

            // Initialize XmlIssueLineTransformer for highlighting PERs/MRPs
            _viewer_Xml_IssueLineTransformer = new XmlIssueLineTransformer(TxtEd_Explorer_Xml_Contents);

            // Icon margin
            _viewer_Xml_IssueIconMargin = new IconMargin();
            // Inserting at index 0 puts the issue icons to the left of any margins already
            // present, such as line numbers.
            TxtEd_Explorer_Xml_Contents.TextArea.LeftMargins.Insert(0, _viewer_Xml_IssueIconMargin);

            // Folding
            _viewer_Xml_FoldingManager = FoldingManager.Install(TxtEd_Explorer_Xml_Contents.TextArea);
            // The strategy is only created here; folds appear only once it is applied to the
            // document through the folding manager.
            _viewer_Xml_FoldingStrategy = new XmlFoldingStrategy();

            // Mouse events
            TxtEd_Explorer_Xml_Contents.PreviewMouseUp += OnViewer_Xml_ContentsMouseUp;
        }

        // --------------------------------------------------------- Binary -------------------------------------------------

        /// <summary>
        /// Displays the batch performance summary after a BIR validation batch run,
        /// resets the progress indicator and shows the report of the first file.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        private async Task BatchRunner_Binary_ShowTestSummaryAsync()
        {
            // BATCH PERFORMANCE SUMMARY
            var testMetrics = CalculateBatchMetrics(_batch_Binary);

            // Update UI buttons
            _batch_Binary_EventCoordinator.SetButtonsPostTest();

            // Generate batch performance summary message
            TimeSpan testDuration = testMetrics.Duration;
            // At 60 seconds or more the duration switches to clock form, e.g. 75.5 s shows as
            // 00:01:15.500; below that it stays in seconds with three decimals, e.g. 12.345
            // seconds.
            string timeDisplay = testDuration.TotalSeconds >= 60
                ? $"{testMetrics.Duration:hh\\:mm\\:ss\\.fff}"
                : $"{testDuration.TotalSeconds:F3} seconds";

            string summaryMessage = $"Test Time: {timeDisplay}\n\n" +
                                  $"Files Tested: {testMetrics.TestedFiles} of {testMetrics.TotalFiles}\n" +
                                  $"  ✓ Pass: {testMetrics.PassCount}\n" +
                                  $"  ✗ Fail: {testMetrics.FailCount}\n" +
                                  $"  ⚠ Warning: {testMetrics.WarningCount}\n";
            // The Not Tested line is added only when some files were skipped, so a complete run
            // shows just pass, fail and warning counts.
            if (testMetrics.NotTested > 0)
            {
                summaryMessage += $"  ○ Not Tested: {testMetrics.NotTested}\n";
            }
            // The rate is printed with one decimal, throughput with two and the average time per
            // file in whole milliseconds.
            summaryMessage += $"\nPass Rate: {testMetrics.PassRate:F1}%\n" +
                            $"Throughput: {testMetrics.FilesPerSecond:F2} files/sec\n" +
                            $"Avg Time/File: {testMetrics.AverageTimePerFile:F0} ms";

            // The folder offered to the user is the batch's timestamped subfolder under the
            // combined output directory.
            Library.UI.AlertUserPromptOpenFolder(this, summaryMessage, System.IO.Path.Combine(Options_CombinedOutputDir, _batch_Binary.TimeStamp), "Test Complete");

            // Reset progress indicator
            _batch_Binary_EventCoordinator.UpdateProgress(0);

            // Automatically display first item in results
            if (_batch_Binary.FilesToTest.Rows.Count > 0)
            {
                // Selecting the first row before loading the report makes the report shown match
                // the highlighted file.
                Dg_BatchRunner_Binary_Files.SelectedIndex = 0;
                await DisplayBinaryReportAsync();
            }
        }

        /// <summary>
        /// Tests the contents of the currently loaded BIR, or reloads it from disk instead.
        /// </summary>
        /// <param name="reload">If true, reloads the BIR from disk instead of testing it.</param>
        public async Task ViewerUtilities_Binary_Test(bool reload)
        {
            // Validate cancellation token
            _viewer_Binary_Test_CancelToken.Token.ThrowIfCancellationRequested();

            // If reload is requested, reload the BIR instead of testing
            if (reload)
            {
                // The path is read before loading because loading the file replaces the loaded
                // BIR.
                string currentFilePath = _viewer_Binary_LoadedBIR.FileUnderTestPath;
                Viewer_Binary_LoadFile(currentFilePath);
                return;
            };

            // Test the loaded BIR on a background thread.
            await Task.Run(() =>
            {
                // The token only stops the task before it starts; once Test is running it is not
                // interrupted, and a cancelled wait throws to the caller.
                _viewer_Binary_LoadedBIR.Test();
            }, _viewer_Binary_Test_CancelToken.Token).ConfigureAwait(true);
        }

        /// <summary>
        /// Repopulates the binary tree view using the binary test cancellation token.
        /// </summary>
        private async void Viewer_Binary_RepopulateTreeView()
        {
            // ConfigureAwait(true) brings the continuation back to the UI thread. Because this
            // method is async void, an exception here goes to the dispatcher instead of to the
            // caller.
            await Viewer_Binary_PopulateTreeViewAsync(_viewer_Binary_Test_CancelToken.Token).ConfigureAwait(true);
        }

        /// <summary>
        /// Asynchronously generates the test summary of the loaded BIR, displays it
        /// in the summary editor and shows the overall result.
        /// </summary>
        public async Task Viewer_Binary_PopulateEditViewSummaryAndResultAsync()
        {
            // Progress reporter for test summary generation
            var progress = new Progress<int>(percent =>
            {
                // Progress<T> raises its callback on the context that created it, here the UI
                // thread, so the status text can be set directly.
                _viewer_Binary_Managers.StatusManager?.SetMessage($"Generating summary... {percent}%");
            });

            // Use shared utility to generate and display summary
            await ViewerUtilities.GenerateAndDisplaySummaryAsync(_viewer_Binary_LoadedBIR, TxtEd_Editor_Binary_Summary, async bir => await bir.GetTestSummaryAsync(progress));

            // Update overall result display
            if (Txt_Editor_Binary_OverallResult != null)
            {
                // The result is read only after the summary has been awaited, so it reflects the
                // same test run as the summary text.
                Txt_Editor_Binary_OverallResult.Text = _viewer_Binary_LoadedBIR.OverallResult.ToString();
            }
        }

        /// <summary>
        /// Synchronously gets a node from the loaded BIR tree containing the specified full path.
        /// </summary>
        /// <param name="targetPath">The target path to search for.</param>
        /// <returns>The node matching the target path, or null if not found.</returns>
        public BinaryNodeViewModel Viewer_Binary_GetBIRNodeByPath(string targetPath)
        {
            // Get roots from the current TreeView's ItemsSource
            var roots = Tree_Editor_Binary_Structure?.ItemsSource as IEnumerable<BinaryNodeViewModel>;

            // A missing tree or an ItemsSource that is not a sequence of BinaryNodeViewModel gives
            // null roots, and the search receives them as they are.
            return TreeViewUtilities.FindNodeByPath(
                roots: roots,
                targetPath: targetPath,
                getPathFunc: Viewer_Binary_GetNodePath,
                getChildrenFunc: vm => vm.Children
            );
        }

        #endregion Methods
    }
}
