using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.BackgroundRenderers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Folding;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch
{
    /// <summary>
    /// Handles the events of one batch tab (open, drop, remove, test, stop, selection, context menu) against
    /// its runner, and keeps the tab's buttons and progress bar in step with the run.
    /// </summary>
    public class BatchEventCoordinator<T> where T : class
    {
        private readonly BatchRunner_Generic<T> _batch;
        private readonly BatchInitializationBuilder<T>.Settings _settings;

        internal BatchEventCoordinator(BatchRunner_Generic<T> batch, BatchInitializationBuilder<T>.Settings settings)
        {
            _batch = batch;
            _settings = settings;
            _batch.ProgressChanged += (done, total) =>
                _settings.Progress?.Dispatcher.Invoke(() => UpdateProgress(total == 0 ? 0 : done * 100 / total));
            _settings.Grid.ItemsSource = _batch.FilesToTest.DefaultView;
            SetButtonsPreload();
        }

        public void HandleContextMenuOpening(ContextMenuEventArgs e, MenuItem openOutputItem)
        {
            var row = SelectedRow();
            if (row == null)
            {
                e.Handled = true;
                return;
            }

            // The output entry only makes sense once the file has been processed.
            openOutputItem.IsEnabled = File.Exists(OutputOf(row));
        }

        public void HandleDragEnter(object sender, DragEventArgs e) => SetDragEffect(e);

        public void HandleDragOver(object sender, DragEventArgs e) => SetDragEffect(e);

        public void HandleDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetData(DataFormats.FileDrop) is string[] paths)
            {
                AddFiles(paths);
            }
            e.Handled = true;
        }

        public void HandleFileDoubleClick()
        {
            var row = SelectedRow();
            if (row == null)
            {
                return;
            }

            _settings.ShowEditor?.Invoke();
            _settings.OpenInEditor?.Invoke(PathOf(row));
        }

        public void HandleOpenClick()
        {
            var dialog = FileDialogs.OpenFileDialog(true, _batch.DefaultExt, _batch.FileTypes);
            if (dialog.ShowDialog() == true)
            {
                AddFiles(dialog.FileNames);
            }
        }

        public void HandleOpenFileLocation()
        {
            var row = SelectedRow();
            if (row != null)
            {
                Library.FileIO.OpenOutputFolderIfPossible(Path.GetDirectoryName(PathOf(row)), false);
            }
        }

        public void HandleOpenOutputLocation()
        {
            var row = SelectedRow();
            var output = row == null ? null : OutputOf(row);
            if (!string.IsNullOrEmpty(output))
            {
                Library.FileIO.OpenOutputFolderIfPossible(Path.GetDirectoryName(output), false);
            }
        }

        public void HandleRemoveAllFiles()
        {
            _batch.ClearFiles();
            _settings.Output.Text = string.Empty;
            SetButtonsPreload();
        }

        public void HandleRemoveFile()
        {
            var row = SelectedRow();
            if (row == null)
            {
                return;
            }

            _batch.Results.Remove(PathOf(row));
            _batch.FilesToTest.Rows.Remove(row);
            if (_batch.FilesToTest.Rows.Count == 0)
            {
                SetButtonsPreload();
            }
        }

        public async Task HandleSelectionChangedAsync(Func<Task> displayReport, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            await displayReport().ConfigureAwait(true);
            if (_settings.FoldingManager != null && _settings.FoldingStrategy != null)
            {
                _settings.FoldingStrategy.UpdateFoldings(_settings.FoldingManager, _settings.Output.Document);
            }
        }

        public void HandleStopClick(CancellationTokenSource? cancellationTokenSource)
        {
            cancellationTokenSource?.Cancel();
            Library.UI.DisableElement(_settings.Stop);
        }

        /// <summary>
        /// Starts a run: checks the formats are chosen (else shows the options), then runs the test into the
        /// output folder with the given token, the buttons locked meanwhile.
        /// </summary>
        public async Task HandleTestClickAsync(Func<Task> completeTest, CancellationToken cancellationToken)
        {
            if (_batch.FilesToTest.Rows.Count == 0)
            {
                Library.UI.WarnUser("No Files", "Add files to the list first.");
                return;
            }

            if (!_batch.TestingStrategy.ValidatePreTest())
            {
                Library.UI.WarnUser("No Format Selected", "Select a format in the options first.");
                _settings.ShowOptions?.Invoke();
                return;
            }

            _batch.OutputDirectory = _settings.OutputDirectory;
            _batch.CancellationToken = cancellationToken;
            SetButtonsTesting();
            UpdateProgress(0);
            await completeTest().ConfigureAwait(true);
            UpdateProgress(100);
        }

        public void SetButtonsPostTest()
        {
            Library.UI.EnableElement(_settings.Open);
            Library.UI.EnableElement(_settings.Test);
            Library.UI.DisableElement(_settings.Stop);
            Library.UI.EnableElement(_settings.Search);
        }

        public void SetButtonsPreload()
        {
            Library.UI.EnableElement(_settings.Open);
            SetEnabled(_settings.Test, _batch.FilesToTest.Rows.Count > 0);
            Library.UI.DisableElement(_settings.Stop);
            Library.UI.DisableElement(_settings.Search);
        }

        public void UpdateProgress(int percent)
        {
            if (_settings.Progress != null)
            {
                _settings.Progress.Value = percent;
            }
        }

        private void AddFiles(IEnumerable<string> paths)
        {
            var list = paths.ToList();
            var added = _batch.AddFiles(list);
            if (added < list.Count && list.Any(p => p.EndsWith(_batch.InvalidExt, StringComparison.OrdinalIgnoreCase)))
            {
                Library.UI.WarnUser("Files Skipped", $"Files of type {_batch.InvalidExt} are not accepted here.");
            }
            SetButtonsPreload();
        }

        private string OutputOf(DataRow row) => row[_settings.OutputColumn(row)] as string ?? string.Empty;

        private string PathOf(DataRow row) => (string)row[_settings.PathColumn(row)];

        private DataRow? SelectedRow() => (_settings.Grid.SelectedItem as DataRowView)?.Row;

        private void SetButtonsTesting()
        {
            Library.UI.DisableElement(_settings.Open);
            Library.UI.DisableElement(_settings.Test);
            Library.UI.EnableElement(_settings.Stop);
            Library.UI.DisableElement(_settings.Search);
        }

        private static void SetDragEffect(DragEventArgs e)
        {
            e.Effects = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            e.Handled = true;
        }

        private static void SetEnabled(UIElement element, bool enabled)
        {
            if (enabled) Library.UI.EnableElement(element); else Library.UI.DisableElement(element);
        }
    }

    /// <summary>
    /// Collects a batch tab's controls, strategy, navigation, columns and folding, and builds its runner and
    /// event coordinator.
    /// </summary>
    public class BatchInitializationBuilder<T> where T : class
    {
        private readonly Settings _settings = new Settings();
        private Services.IBatchProcessingStrategy<T>? _strategy;

        public class Settings
        {
            public TextEditor Output { get; set; } = null!;
            public DataGrid Grid { get; set; } = null!;
            public ProgressBar? Progress { get; set; }
            public Button Open { get; set; } = null!;
            public Button Test { get; set; } = null!;
            public Button Stop { get; set; } = null!;
            public Button Search { get; set; } = null!;
            public Action? ShowOptions { get; set; }
            public Action? ShowEditor { get; set; }
            public Action<string>? OpenInEditor { get; set; }
            public string OutputDirectory { get; set; } = string.Empty;
            public Func<DataRow, int> ResultColumn { get; set; } = row => BatchRunner_Generic<T>.ResultColumn;
            public Func<DataRow, int> FileNameColumn { get; set; } = row => BatchRunner_Generic<T>.FileNameColumn;
            public Func<DataRow, int> PathColumn { get; set; } = row => BatchRunner_Generic<T>.PathColumn;
            public Func<DataRow, int> OutputColumn { get; set; } = row => BatchRunner_Generic<T>.OutputColumn;
            public FoldingManager? FoldingManager { get; set; }
            public TestOutputFoldingStrategy? FoldingStrategy { get; set; }
        }

        public BatchInitializationBuilder<T> WithUIElements(TextEditor output, DataGrid grid, ProgressBar progress, Button open, Button test, Button stop, Button search)
        {
            _settings.Output = output;
            _settings.Grid = grid;
            _settings.Progress = progress;
            _settings.Open = open;
            _settings.Test = test;
            _settings.Stop = stop;
            _settings.Search = search;
            return this;
        }

        public BatchInitializationBuilder<T> WithStrategy(Services.IBatchProcessingStrategy<T> strategy)
        {
            _strategy = strategy;
            return this;
        }

        public BatchInitializationBuilder<T> WithNavigation(Action showOptions, Action showEditor, Action<string> openInEditorAction, string outputDirectory)
        {
            _settings.ShowOptions = showOptions;
            _settings.ShowEditor = showEditor;
            _settings.OpenInEditor = openInEditorAction;
            _settings.OutputDirectory = outputDirectory;
            return this;
        }

        public BatchInitializationBuilder<T> WithColumnAccessors(Func<DataRow, int> resultColumn, Func<DataRow, int> fileNameColumn, Func<DataRow, int> pathColumn, Func<DataRow, int> outputColumn)
        {
            _settings.ResultColumn = resultColumn;
            _settings.FileNameColumn = fileNameColumn;
            _settings.PathColumn = pathColumn;
            _settings.OutputColumn = outputColumn;
            return this;
        }

        public BatchInitializationBuilder<T> WithFolding(FoldingManager? foldingManager, TestOutputFoldingStrategy? foldingStrategy)
        {
            _settings.FoldingManager = foldingManager;
            _settings.FoldingStrategy = foldingStrategy;
            return this;
        }

        public (BatchRunner_Generic<T> Batch, BatchEventCoordinator<T> Coordinator) Build()
        {
            if (_strategy == null || _settings.Grid == null || _settings.Output == null)
            {
                throw new InvalidOperationException("The strategy and the UI elements must be set before Build.");
            }

            var batch = new BatchRunner_Generic<T>(_strategy);
            return (batch, new BatchEventCoordinator<T>(batch, _settings));
        }
    }
}
