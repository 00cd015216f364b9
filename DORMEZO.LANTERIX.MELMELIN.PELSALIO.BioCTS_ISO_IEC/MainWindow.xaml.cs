/*
 * Wires two batch-test tabs, one for binary BIR records and one for XML data formats, to a shared
 * runner, event coordinator and testing strategy, and keeps state for the matching viewers. Each
 * InitializeSettings method builds a runner and its coordinator from the tab's controls, strategy,
 * navigation callbacks, column indices and folding, so it must run before any handler here, since
 * the handlers call the coordinator without a null check. A test click creates a cancellation
 * token, and the coordinator then runs Complete*TestAsync, which clears old logs, runs the batch
 * and stores the new logs. Selecting a grid row loads that file's report log into the output
 * editor.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.BackgroundRenderers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch.Services;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Batch.Strategies;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.Strategies;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Interfaces;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Folding;
using Microsoft.Win32;
using System;
using System.IO;
using System.Printing;
using System.Security.Policy;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC
{
    public partial class MainWindow
    : Window
    {
        /// <summary>
        /// Runner and coordinator are assigned together by BatchRunner_Binary_InitializeSettings
        /// through tuple deconstruction.
        /// </summary>
        private BatchRunner_Generic<BIR> _batch_Binary;
        /// <summary>
        /// Non-null only while a binary test is running or unwinding; the test-click handler uses
        /// it as its busy flag and clears it in its finally block.
        /// </summary>
        private CancellationTokenSource? _batch_Binary_CancelToken;
        private BatchEventCoordinator<BIR>? _batch_Binary_EventCoordinator;
        /// <summary>
        /// Installed on the binary output editor's text area and recomputed after each new log is
        /// shown in it.
        /// </summary>
        private FoldingManager? _batch_Binary_FoldingManager;
        private TestOutputFoldingStrategy? _batch_Binary_FoldingStrategy;

        /// <summary>
        /// XML counterpart of the binary batch fields above, set up by
        /// BatchRunner_Xml_InitializeSettings.
        /// </summary>
        private BatchRunner_Generic<IXmlDataFormat> _batch_Xml;
        private CancellationTokenSource? _batch_Xml_CancelToken;
        private BatchEventCoordinator<IXmlDataFormat>? _batch_Xml_EventCoordinator;
        private FoldingManager? _batch_Xml_FoldingManager;
        private TestOutputFoldingStrategy? _batch_Xml_FoldingStrategy;

        /// <summary>
        /// Third batch runner, typed on the format-converter interface, with its own cancellation
        /// source and coordinator.
        /// </summary>
        private BatchRunner_Generic<DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Interfaces.IXmlFormatConverter> _batch_XmlFileConverter;
        private CancellationTokenSource? _batch_XmlFileConverter_CancelToken;
        private BatchEventCoordinator<DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Interfaces.IXmlFormatConverter>? _batch_XmlFileConverter_EventCoordinator;

        // Viewer for Binary
        private ImageClass? _viewer_Binary_CurrentDisplayedImage;
        private FileViewer_Generic<BIR> _viewer_Binary_FileOps;
        private MemoryStream _viewer_Binary_HexEditorStream;
        private BIR? _viewer_Binary_LoadedBIR;
        private ViewerManagers<FileViewer.ViewModels.BinaryNodeViewModel, UI.BinaryTreeNodeItem> _viewer_Binary_Managers;
        private CancellationTokenSource? _viewer_Binary_SelectionChange_CancelToken;
        private CancellationTokenSource? _viewer_Binary_Test_CancelToken;

        // Viewer for XML
        private IXmlDataFormat? _viewer_Xml_CtsTester;
        private FileViewer_Generic<IXmlDataFormat> _viewer_Xml_FileOps;
        private string? _viewer_Xml_FileUnderTestPath;
        private FoldingManager? _viewer_Xml_FoldingManager;
        private XmlFoldingStrategy? _viewer_Xml_FoldingStrategy;
        private bool _viewer_Xml_IsNavigatingFromClick;
        private IconMargin? _viewer_Xml_IssueIconMargin;
        private XmlIssueLineTransformer? _viewer_Xml_IssueLineTransformer;
        private ViewerManagers<FileViewer.ViewModels.XmlNodeViewModel, Element> _viewer_Xml_Managers;
        private string? _viewer_Xml_SchemaPath;

        /// <summary>
        /// Readonly, so it can only be assigned in a field initializer or constructor.
        /// </summary>
        private readonly HighlightCurrentLineBackgroundRenderer? _main_highlighter;
        private Search _main_Search;

        private const string Options_BioCtsIsoiecOutputFolder = "BioCTS for ISO IEC Output";

        /// <summary>
        /// Builds the binary runner and coordinator in one builder chain: output editor, file grid,
        /// progress bar and the four buttons, then strategy, tab navigation, column indices and
        /// folding. The column lambdas ignore the row and return fixed enum indices, the same ones
        /// DisplayBinaryReportAsync uses to read the Path cell.
        /// </summary>
        private void BatchRunner_Binary_InitializeSettings()
        {
            // Passing the method as a delegate lets the strategy re-check the current format
            // selection whenever it asks, rather than at setup time.
            Func<bool> anyFormatSelected = Main_AnyBinaryFormatSelected;
            var testingStrategy =
            new BinaryBatchStrategy(anyFormatSelected, Options_FileStartIndexOffset);

            _batch_Binary_FoldingManager = FoldingManager.Install(TxtEd_BatchRunner_Binary_Output.TextArea);
            _batch_Binary_FoldingStrategy = new TestOutputFoldingStrategy();

            (_batch_Binary, _batch_Binary_EventCoordinator) =
            new BatchInitializationBuilder<BIR>()
            .WithUIElements(
            TxtEd_BatchRunner_Binary_Output,
            Dg_BatchRunner_Binary_Files,
            Prog_BatchRunner_Binary_Main,
            Btn_BatchRunner_Binary_Open,
            Btn_BatchRunner_Binary_Test,
            Btn_BatchRunner_Binary_Stop,
            Btn_BatchRunner_Binary_Search
            )
            .WithStrategy(testingStrategy)
            .WithNavigation(
            showOptions: () => Main_ChangeTab(eBioCtsTab.Options),
            showEditor: () => Main_ChangeTab(eBioCtsTab.BinaryEditor),
            openInEditorAction: Viewer_Binary_LoadFile,
            outputDirectory: Options_CombinedOutputDir
            )
            .WithColumnAccessors(
            row => (int)eBioCtsBatchColumn.ResultIcon,
            row => (int)eBioCtsBatchColumn.FileName,
            row => (int)eBioCtsBatchColumn.Path,
            row => (int)eBioCtsBatchColumn.Output)
            .WithFolding(_batch_Binary_FoldingManager, _batch_Binary_FoldingStrategy)
            .Build();
        }

        /// <summary>
        /// Runs a full binary batch. The strategy's open-current-file callback is passed through so
        /// the runner can report each file as it works. Afterwards the returned logs replace
        /// LogFiles and the summary is shown.
        /// </summary>
        private async Task CompleteBinaryTestAsync()
        {
            // The "as" cast gives null for any other strategy type, and the ?. then leaves the
            // callback null instead of throwing.
            var batchStrategy = _batch_Binary.TestingStrategy as BinaryBatchStrategy;
            var updateCurrentFile = batchStrategy?.CreateOpenCurrentFileCallback();

            // Cleared first so logs from an earlier run are not kept if this run stops partway.
            _batch_Binary.LogFiles.Clear();

            var comparisonLogs = await _batch_Binary.CompleteTestAsync(
            updateFile: updateCurrentFile
            );

            // The spread expression copies the returned logs into a new collection that replaces
            // LogFiles.
            _batch_Binary.LogFiles = [.. comparisonLogs];
            await BatchRunner_Binary_ShowTestSummaryAsync();
        }

        /// <summary>
        /// Shows the saved log for the selected grid row, or a short status message when there is
        /// no row, no result or no log file.
        /// </summary>
        private async Task DisplayBinaryReportAsync()
        {
            // SelectedIndex is -1 when nothing is selected and can run past the rows after files
            // are removed. With 3 rows, only indices 0 to 2 get past this check.
            if (_batch_Binary.FilesToTest.Rows.Count == 0 ||
            Dg_BatchRunner_Binary_Files.SelectedIndex < 0 || Dg_BatchRunner_Binary_Files.SelectedIndex >= _batch_Binary.FilesToTest.Rows.Count)
            {
                TxtEd_BatchRunner_Binary_Output.Text = "No file selected";
                return;
            }

            var filePath = (string)_batch_Binary.FilesToTest.Rows[Dg_BatchRunner_Binary_Files.SelectedIndex][(int)eBioCtsBatchColumn.Path];

            // Results is keyed by file path, so a file that was added but not yet tested has no
            // entry.
            if (!_batch_Binary.Results.ContainsKey(filePath))
            {
                TxtEd_BatchRunner_Binary_Output.Text = "No results available for this file";
                return;
            }

            // The explicit cast throws if the stored value is not a Report, but a null entry
            // passes through and is caught by the check below.
            var report = (Report)_batch_Binary.Results[filePath];
            if (report != null && report.LogFilePath != null && File.Exists(report.LogFilePath))
            {
                // The file is read on a pool thread. Under WPF the await resumes on the UI thread,
                // so the editor can then be updated directly.
                _batch_Binary.CurrentLog = await Task.Run(() => FileIO.ReadTextFile(report.LogFilePath));
                TxtEd_BatchRunner_Binary_Output.Text = _batch_Binary.CurrentLog;
            }
            else
            {
                TxtEd_BatchRunner_Binary_Output.Text = "Log file not found";
            }
        }

        /// <summary>
        /// Passes the Open Output menu item so the coordinator can set it up as the menu opens.
        /// </summary>
        private void OnBatchRunner_Binary_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            _batch_Binary_EventCoordinator.HandleContextMenuOpening(e, Mnu_BatchRunner_Binary_OpenOutput);
        }

        private void OnBatchRunner_Binary_DragEnter(object sender, DragEventArgs e)
        {
            _batch_Binary_EventCoordinator.HandleDragEnter(sender, e);
        }

        private void OnBatchRunner_Binary_DragOver(object sender, DragEventArgs e)
        {
            _batch_Binary_EventCoordinator.HandleDragOver(sender, e);
        }

        private void OnBatchRunner_Binary_Drop(object sender, DragEventArgs e)
        {
            _batch_Binary_EventCoordinator.HandleDrop(sender, e);
        }

        /// <summary>
        /// Only a left double-click opens the file. Other buttons are still marked handled so the
        /// event stops routing.
        /// </summary>
        private void OnBatchRunner_Binary_FileDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Ignore all mouse button clicks except the left one
            if (e.ChangedButton != MouseButton.Left)
            {
                e.Handled = true;
                return;
            }

            _batch_Binary_EventCoordinator.HandleFileDoubleClick();
            e.Handled = true;
        }

        private void OnBatchRunner_Binary_OpenClick(object sender, RoutedEventArgs e)
        {
            _batch_Binary_EventCoordinator.HandleOpenClick();
        }

        /// <summary>
        /// The context-menu Open in Editor command reuses the double-click path.
        /// </summary>
        private void OnBatchRunner_Binary_OpenFileInEditor(object sender, RoutedEventArgs e)
        {
            _batch_Binary_EventCoordinator.HandleFileDoubleClick();
        }

        private void OnBatchRunner_Binary_OpenFileLocation(object sender, RoutedEventArgs e)
        {
            _batch_Binary_EventCoordinator.HandleOpenFileLocation();
        }

        private void OnBatchRunner_Binary_OpenOutputLocation(object sender, RoutedEventArgs e)
        {
            _batch_Binary_EventCoordinator.HandleOpenOutputLocation();
        }

        private void OnBatchRunner_Binary_RemoveAllFiles(object sender, RoutedEventArgs e)
        {
            _batch_Binary_EventCoordinator.HandleRemoveAllFiles();
        }

        private void OnBatchRunner_Binary_RemoveFile(object sender, RoutedEventArgs e)
        {
            _batch_Binary_EventCoordinator.HandleRemoveFile();
        }

        private void OnBatchRunner_Binary_SearchClick(object sender, RoutedEventArgs e)
        {
            Main_StartSearch();
        }

        /// <summary>
        /// Async void because it is an event handler, so an exception here goes to the dispatcher
        /// rather than to a caller. CancellationToken.None means a report load started by one
        /// selection is never cancelled by the next.
        /// </summary>
        private async void OnBatchRunner_Binary_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            await _batch_Binary_EventCoordinator.HandleSelectionChangedAsync(
            async () =>
            {
                await DisplayBinaryReportAsync();
            },
            CancellationToken.None
            );

            // Re-apply folding
            if (_batch_Binary_FoldingManager != null && _batch_Binary_FoldingStrategy != null)
            {
                // Folds are recomputed after the new log text is in place, so they match the
                // document now shown.
                _batch_Binary_FoldingStrategy.UpdateFoldings(_batch_Binary_FoldingManager, TxtEd_BatchRunner_Binary_Output.Document);
            }
        }

        private void OnBatchRunner_Binary_StopClick(object sender, RoutedEventArgs e)
        {
            // May pass null when no test is running, and the coordinator receives it as it is.
            _batch_Binary_EventCoordinator.HandleStopClick(_batch_Binary_CancelToken);
        }

        /// <summary>
        /// The token is created before the coordinator is called, so a second click during the run
        /// is turned away by the busy check.
        /// </summary>
        private async void OnBatchRunner_Binary_TestClick(object sender, RoutedEventArgs e)
        {
            // Check if a test is already running, including a cancelled one still unwinding
            if (_batch_Binary_CancelToken != null)
            {
                // The message is shown and the click is dropped. Nothing is queued.
                Library.UI.WarnUser("Test In Progress", "A batch test is already running. Please wait for it to complete or cancel it first.");
                return;
            }

            try
            {
                // Dispose old token if it exists
                _batch_Binary_CancelToken?.Dispose();

                // Create new cancellation token
                _batch_Binary_CancelToken = new CancellationTokenSource();
                var cancelToken = _batch_Binary_CancelToken.Token;

                // The coordinator runs CompleteBinaryTestAsync with this token. A cancel via Stop
                // reaches here as OperationCanceledException.
                await _batch_Binary_EventCoordinator.HandleTestClickAsync(
                () => CompleteBinaryTestAsync(), cancelToken
                );
            }
            catch (OperationCanceledException)
            {
                // On cancel the buttons are reset and the progress bar goes back to zero.
                _batch_Binary_EventCoordinator.SetButtonsPostTest();
                _batch_Binary_EventCoordinator.UpdateProgress(0);
            }
            catch (Exception ex)
            {
                // Other errors show only the exception message and reset the buttons, leaving the
                // progress bar where it stopped.
                Library.UI.WarnUser("Test Error", "An error occurred during testing: " + ex.Message);
                _batch_Binary_EventCoordinator.SetButtonsPostTest();
            }
            finally
            {
                // Always cleanup
                _batch_Binary_CancelToken?.Dispose();
                // Setting the field to null re-enables the test button, because the busy check
                // only tests for null.
                _batch_Binary_CancelToken = null;
            }
        }

        /// <summary>
        /// XML version of the binary setup. The strategy gets three delegates, for the format
        /// selection, the schema folder and the type of the currently selected XML format, each
        /// read when the strategy calls it, so a format changed after setup is used by the next
        /// test.
        /// </summary>
        private void BatchRunner_Xml_InitializeSettings()
        {
            var testingStrategy =
            new XmlBatchStrategy(
            Main_AnyXmlFormatSelected,
            Controller.Controller_GetSchemaFolder,
            () => Controller.Controller_Selected_XmlDataFormat.GetType()
            );

            // This folding manager is separate from the binary one, since each editor's text area
            // needs its own.
            _batch_Xml_FoldingManager = FoldingManager.Install(TxtEd_BatchRunner_Xml_Output.TextArea);
            _batch_Xml_FoldingStrategy = new TestOutputFoldingStrategy();

            (_batch_Xml, _batch_Xml_EventCoordinator) =
            new BatchInitializationBuilder<IXmlDataFormat>()
            .WithUIElements(
            TxtEd_BatchRunner_Xml_Output,
            Dg_BatchRunner_Xml_Files,
            Prog_BatchRunner_Xml_Main,
            Btn_BatchRunner_Xml_Open,
            Btn_BatchRunner_Xml_Test,
            Btn_BatchRunner_Xml_Stop,
            Btn_BatchRunner_Xml_Search)
            .WithStrategy(testingStrategy)
            .WithNavigation(
            showOptions: () => Main_ChangeTab(eBioCtsTab.Options),
            showEditor: () => Main_ChangeTab(eBioCtsTab.XmlExplorer),
            openInEditorAction: Viewer_Xml_LoadFile,
            outputDirectory: Options_CombinedOutputDir)
            .WithColumnAccessors(
            row => (int)eBioCtsBatchColumn.ResultIcon,
            row => (int)eBioCtsBatchColumn.FileName,
            row => (int)eBioCtsBatchColumn.Path,
            row => (int)eBioCtsBatchColumn.Output)
            .WithFolding(_batch_Xml_FoldingManager, _batch_Xml_FoldingStrategy)
            .Build();
        }

        /// <summary>
        /// Same flow as CompleteBinaryTestAsync, but it ends with BatchTest_OnTestBatchComplete
        /// instead of the binary summary.
        /// </summary>
        private async Task CompleteXmlTestAsync()
        {
            var batchStrategy = _batch_Xml.TestingStrategy as XmlBatchStrategy;
            var updateCurrentFile = batchStrategy?.CreateOpenCurrentFileCallback();

            _batch_Xml.LogFiles.Clear();

            var comparisonLogs = await _batch_Xml.CompleteTestAsync(
            updateFile: updateCurrentFile
            );

            // The spread expression copies the returned logs into a new collection that replaces
            // LogFiles.
            _batch_Xml.LogFiles = [.. comparisonLogs];
            await BatchTest_OnTestBatchComplete();
        }

        /// <summary>
        /// Same checks and messages as DisplayBinaryReportAsync, applied to the XML grid, runner
        /// and output editor.
        /// </summary>
        private async Task DisplayXmlReportAsync()
        {
            if (_batch_Xml.FilesToTest.Rows.Count == 0 ||
            Dg_BatchRunner_Xml_Files.SelectedIndex < 0 ||
            Dg_BatchRunner_Xml_Files.SelectedIndex >= _batch_Xml.FilesToTest.Rows.Count)
            {
                TxtEd_BatchRunner_Xml_Output.Text = "No file selected";
                return;
            }

            // The Path column holds the key used to look up this file in Results.
            var filePath = (string)_batch_Xml.FilesToTest.Rows[Dg_BatchRunner_Xml_Files.SelectedIndex][(int)eBioCtsBatchColumn.Path];

            if (!_batch_Xml.Results.ContainsKey(filePath))
            {
                TxtEd_BatchRunner_Xml_Output.Text = "No results available for this file";
                return;
            }

            var report = (Report)_batch_Xml.Results[filePath];
            if (report != null && report.LogFilePath != null && File.Exists(report.LogFilePath))
            {
                // The log is cached in CurrentLog as well as shown in the editor.
                _batch_Xml.CurrentLog = await Task.Run(() => FileIO.ReadTextFile(report.LogFilePath));
                TxtEd_BatchRunner_Xml_Output.Text = _batch_Xml.CurrentLog;
            }

            else
            {
                TxtEd_BatchRunner_Xml_Output.Text = "Log file not found";
            }
        }

        /// <summary>
        /// Hands the XML Open Output menu item to the coordinator as the menu opens.
        /// </summary>
        private void OnBatchRunner_Xml_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            _batch_Xml_EventCoordinator.HandleContextMenuOpening(e, Mnu_BatchRunner_Xml_OpenOutput);
        }

        private void OnBatchRunner_Xml_DragEnter(object sender, DragEventArgs e)
        {
            _batch_Xml_EventCoordinator.HandleDragEnter(sender, e);
        }

        private void OnBatchRunner_Xml_DragOver(object sender, DragEventArgs e)
        {
            _batch_Xml_EventCoordinator.HandleDragOver(sender, e);
        }

        private void OnBatchRunner_Xml_Drop(object sender, DragEventArgs e)
        {
            _batch_Xml_EventCoordinator.HandleDrop(sender, e);
        }

        /// <summary>
        /// Mirrors the binary double-click handler: non-left buttons are swallowed and a left
        /// double-click goes to the coordinator.
        /// </summary>
        private void OnBatchRunner_Xml_FileDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Ignore all mouse button clicks except the left one
            if (e.ChangedButton != MouseButton.Left)
            {
                e.Handled = true;
                return;
            }

            _batch_Xml_EventCoordinator.HandleFileDoubleClick();
            e.Handled = true;
        }
    }
}
