/*
 * Drives the traditional batch tab. The user adds files to a path-keyed table bound to the grid; a
 * background worker builds, processes and reports on each file, and the UI thread shows progress,
 * per-file results and counts. Each report goes into the shared Results table under its path, and
 * the selection, statistics and post-test code read it back from there. A second worker loads the
 * selected file's text log off the UI thread, keeping only the latest requested path while it is
 * busy. The buttons move through four sets: preload, loaded and untested, testing, and post-test.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Forms = System.Windows.Forms;
using IO = System.IO;
using Library = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11;

namespace AN2K11GUI
{
    public partial class MainWindow
    {
        /// <summary>
        /// Rebuilt on every read from the current output setting, so a path applied in the options
        /// tab takes effect on the next run.
        /// </summary>
        private static string CombinedOutputDir { get { return IO.Path.Combine(OutputDirectoryPath, An2K11OutputFolder); } }

        /// <summary>
        /// Static and shared through the property below; set before each batch run.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _traditionalXmlSerializer;

        public static System.Xml.Serialization.XmlSerializer Traditional_XmlSerializer
        {
            get { return _traditionalXmlSerializer; }
            set { _traditionalXmlSerializer = value; }
        }

        /// <summary>
        /// Runs BatchProcessFile off the UI thread; InitializeBatch enables progress reports and
        /// cancellation for it.
        /// </summary>
        private readonly BackgroundWorker _bgwBatchProcesser = new BackgroundWorker();
        /// <summary>
        /// Reads one log file at a time for TxtBatchOutput; requests that arrive while it is busy
        /// wait in _pendingLogPath.
        /// </summary>
        private readonly BackgroundWorker _bgwLogLoader = new BackgroundWorker();

        /// <summary>
        /// Column 0 holds the overall result text and column 1 the path, which is the primary key.
        /// The code reads both by index, so the column order must stay as InitializeVariables
        /// builds it.
        /// </summary>
        private readonly DataTable _filesToTest = new DataTable();

        /// <summary>
        /// Matches the signature of BatchOpenDialog, so the dialog can be queued through
        /// Dispatcher.BeginInvoke with its clear flag.
        /// </summary>
        private delegate void DialogOpener(bool clear);
        
        private Library.AN2K11 _loadedFile;
        /// <summary>
        /// Written by the log loader on its worker thread and read by its completion handler on the
        /// UI thread.
        /// </summary>
        private static string _currentLog;

        /// <summary>
        /// A log path requested while the log loader was busy; it is loaded when the loader completes.
        /// </summary>
        private string _pendingLogPath;

        /// <summary>
        /// _start is set on the worker thread when DoWork begins, and _finish on the UI thread in
        /// BatchPostTest; their difference is the test time shown to the user.
        /// </summary>
        private DateTime _finish;
        private DateTime _start;
        
        /// <summary>
        /// Empties the file list, then clears the results. Batch_Buttons_Preload runs last, so it
        /// overrides the untested button set that BatchClearResults applies.
        /// </summary>
        private void BatchClear()
        {
            _filesToTest.Clear();
            BatchClearResults();
            Batch_Buttons_Preload();
        }

        /// <summary>
        /// Blanks each row's result, drops all reports and resets the labels and counters while
        /// keeping the files listed. BatchRunTest depends on this to empty Results before the
        /// worker adds reports again.
        /// </summary>
        private void BatchClearResults()
        {
            foreach (DataRow row in _filesToTest.Rows)
            {
                row[0] = string.Empty;
            }

            Results.Clear();
            ClearStatLabels();
            TxtBatchOutput.Text = string.Empty;
            ResetBatchStats();

            Batch_Buttons_Loaded_Untested();
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, so both ends are rejected before
        /// SelectedItem is cast.
        /// </summary>
        private bool BatchIndexOutOfBounds()
        {
            // Rows.Count itself is out of bounds; it is the grid's blank new-item row.
            return DgBatchFiles.SelectedIndex < 0 || DgBatchFiles.SelectedIndex >= _filesToTest.Rows.Count;
        }

        /// <summary>
        /// Adds the files chosen in a multi-select dialog, emptying the list first when clear is
        /// true. Paths already in the table are skipped through the primary key, so choosing a.an2
        /// again while it is listed adds nothing. The Rows.Count test skips the lookup when the
        /// table is empty.
        /// </summary>
        private void BatchOpenDialog(bool clear)
        {
            var openFileDialog = FileIO.OpenFileDialog(true, DefaultAn2, FileTypesAn2All);
            var showDialog = openFileDialog.ShowDialog();

            if (showDialog != Forms.DialogResult.OK) return;

            if (clear)
            {
                BatchClear();
            }

            var filesNotLoaded = openFileDialog.FileNames.Where(path => _filesToTest.Rows.Count == 0 ||
                                                                        !_filesToTest.Rows.Contains(path));
            foreach (var path in filesNotLoaded)
            {
                NewDataRow(path);
            }

            UpdateBatchFileStats();
            Batch_Buttons_Loaded_Untested();
        }

        /// <summary>
        /// Chooses what TxtBatchOutput shows. Empty input gives NoResults, the NoFilesSelected
        /// sentinel is shown as is, and any other value is taken as a log path and read in the
        /// background. While the loader is busy only the latest path is kept: if A, B and C are
        /// selected while A loads, C waits and B is never read.
        /// </summary>
        private void BatchOutputMessage(string output)
        {
            if (string.IsNullOrEmpty(output))
            {
                TxtBatchOutput.Text = NoResults;
            }
            else if (output == NoFilesSelected)
            {
                TxtBatchOutput.Text = NoFilesSelected;
            }
            else
            {
                TxtBatchOutput.Text = LoadingLogMessage;
                if (_bgwLogLoader.IsBusy)
                {
                    _pendingLogPath = output;
                    return;
                }
                _bgwLogLoader.RunWorkerAsync(output);
            }
        }

        /// <summary>
        /// Runs on the UI thread after a run that was neither cancelled nor failed. With a single
        /// file, its report is shown at once, and a null report there returns before the folder is
        /// opened. With more files the output box is still empty from BatchClearResults, so it gets
        /// the prompt to pick a row.
        /// </summary>
        private void BatchPostTest()
        {
            _finish = DateTime.Now;
            var elapsed = _finish - _start;
            Batch_Buttons_Loaded_PostTest();
            UpdateBatchFileStats();
            UI.AlertUser("Test Complete", string.Format("Test Time: {0}", elapsed));
            BatchProgressBars(0);

            if (_filesToTest.Rows.Count == 1)
            {
                DataRow row = _filesToTest.Rows[0];
                
                Report report = (Report)Results[row[1]];
                if (report == null)
                {
                    return;
                }

                BatchOutputMessage(report.FilePath);
                UpdateStatLabels(report);
            }

            if (string.IsNullOrEmpty(TxtBatchOutput.Text))
            {
                BatchOutputMessage(NoFilesSelected);
            }
            
            if (DisplayFolderAfterTest)
            {
                FileIO.OpenOutputFolderIfPossible(IO.Path.Combine(CombinedOutputDir, _timeStamp), false);
            }
        }

        /// <summary>
        /// Refuses the request while the batch worker runs. The double-click handler also calls it,
        /// so the editor cannot be loaded during a run.
        /// </summary>
        private bool BatchPreTest()
        {
            if (_bgwBatchProcesser.IsBusy)
            {
                UI.WarnUser("Testing Underway", "Unable to process request; a test is currently being performed.");
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Runs on the worker thread. Each file is read, built, processed, written as text output
        /// and turned into a report. An exception from any step ends the run and reaches
        /// BgwBatchProcesserRunCompleted as e.Error. Cancellation is checked only between files.
        /// </summary>
        private void BatchProcessFile(BackgroundWorker worker, CancelEventArgs doWorkEventArgs)
        {
            // Calculate how many files we have to test.
            var filesToProcess = _filesToTest.Rows.Count;
            // A float keeps the ratio fractional; with integers, 1 / 3 would give 0.
            float filesProcessed = 0;

            // One timestamp per run, so every file in the run gets the same output subfolder
            // value.
            _timeStamp = FileIO.TimeStamp;
            
            foreach (DataRow row in _filesToTest.Rows)
            {
                if (worker.CancellationPending)
                {
                    worker.ReportProgress(0);
                    doWorkEventArgs.Cancel = true;
                    return;
                }

                var filePath = (string)row[1];
                var fileBytes = FileIO.Read(filePath);

                var file = new Library.AN2K11(fileBytes, filePath);
                file.Process();

                // The result cell is bound to the grid, so it is set through the UI dispatcher.
                // Invoke waits for that before the output is written.
                Dispatcher.Invoke(new Action(() => { row[0] = file.OverallResult; }));
                
                var outputFilePath = FileIO.TextOutput(filePath, CombinedOutputDir, _timeStamp, file.ToString());
                Report report = file.MakeReport(outputFilePath);

                // Hashtable.Add throws on a repeated key. The primary key keeps paths distinct and
                // BatchRunTest empties Results first, so each path is added once per run.
                Results.Add(filePath, report);

                if (XmlOutputOption)
                {
                    FileIO.XmlOutput(Traditional_XmlSerializer, filePath, CombinedOutputDir, _timeStamp, file);
                }

                // Alert the thread about progress being made.
                filesProcessed++;
                // Example: with three files the reports are 33, 66 and 100, because the cast
                // truncates 33.3 and 66.6.
                var percentageProcessed = (int)((filesProcessed / filesToProcess) * 100);
                worker.ReportProgress(percentageProcessed);
            }
        }

        /// <summary>
        /// Shows a value from 0 to 100 on both the status bar and the taskbar, whose ProgressValue
        /// runs from 0 to 1, so 40 gives 0.4. A value of 0 sets the taskbar state to None, which
        /// hides its progress.
        /// </summary>
        private void BatchProgressBars(int value)
        {
            SbarMainProgress.Value = value;
            TaskbarItemInfo.ProgressValue = (value) / 100.0;
            TaskbarItemInfo.ProgressState = (value == 0) ? System.Windows.Shell.TaskbarItemProgressState.None : System.Windows.Shell.TaskbarItemProgressState.Normal;
        }

        /// <summary>
        /// Removes every listed file, not only the selected row.
        /// </summary>
        private void BatchRemoveFiles()
        {
            BatchClear();
        }

        /// <summary>
        /// The serializer is built on the UI thread before the worker starts, and the worker reads
        /// it for XML output. Results must be cleared before RunWorkerAsync, since the worker adds
        /// one key for each path.
        /// </summary>
        private void BatchRunTest()
        {
            if (!BatchPreTest()) return;

            Traditional_XmlSerializer = FileIO.SetupXmlSerializer(new Library.AN2K11());
            BatchClearResults();
            Batch_Buttons_Loaded_Testing();
            _bgwBatchProcesser.RunWorkerAsync();
        }

        private void BatchStopTest()
        {
            // The buttons switch back when the worker completes; it stops only once the current
            // file is done.
            UI.DisableElement(BtnBatchStop);
            _bgwBatchProcesser.CancelAsync();
        }

        private void BgwBatchProcesserDoWork(object sender, DoWorkEventArgs e)
        {
            // Taken on the worker thread as the run begins.
            _start = DateTime.Now;
            var worker = (BackgroundWorker)sender;
            BatchProcessFile(worker, e);
        }

        private void BgwBatchProcesserProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BatchProgressBars(e.ProgressPercentage);
        }

        /// <summary>
        /// A failed or stopped run restores the post-test buttons and shows counts from the reports
        /// gathered so far. It then returns without BatchPostTest, so no summary is shown and no
        /// folder is opened.
        /// </summary>
        private void BgwBatchProcesserRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                Batch_Buttons_Loaded_PostTest();
                UpdateBatchFileStats();
                BatchProgressBars(0);
                UI.WarnUser(e.Error != null ? "Test Failed" : "Test Stopped",
                            e.Error != null ? e.Error.Message : "The test was stopped before all files were tested.");
                return;
            }

            BatchPostTest();
        }

        /// <summary>
        /// The log is read on the worker thread; the text box is set only in the completion
        /// handler, on the UI thread.
        /// </summary>
        private void BgwLogLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            var filePath = (string)e.Argument;
            _currentLog = FileIO.ReadTextFile(filePath);
        }

        /// <summary>
        /// A pending path means another row was selected while the log was being read. The log just
        /// read is dropped and the newer one is loaded, so the box shows only the latest selection.
        /// </summary>
        private void BgwLogLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_pendingLogPath != null)
            {
                var pendingPath = _pendingLogPath;
                _pendingLogPath = null;
                _bgwLogLoader.RunWorkerAsync(pendingPath);
                return;
            }

            TxtBatchOutput.Text = _currentLog;
        }

        private void BtnBatchAdd_Click(object sender, RoutedEventArgs e)
        {
            // BeginInvoke queues the dialog to open after the click handler returns. Passing false
            // keeps the current list; the Open button passes true to replace it.
            BtnBatchAdd.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new DialogOpener(BatchOpenDialog), false);
        }

        private void BtnBatchAdd_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Each IsEnabledChanged handler in this tab passes its matching button to
            // UI.DimElement whenever that button's enabled state changes.
            UI.DimElement(BtnBatchAdd);
        }

        private void BtnBatchClear_Click(object sender, RoutedEventArgs e)
        {
            // Clears results only; the file list stays for another run.
            BatchClearResults();
        }

        private void BtnBatchClear_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnBatchClear);
        }

        private void BtnBatchOpen_Click(object sender, RoutedEventArgs e)
        {
            BtnBatchOpen.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new DialogOpener(BatchOpenDialog), true);
        }

        private void BtnBatchOpen_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnBatchOpen);
        }
        
        private void BtnBatchSearch_Click(object sender, RoutedEventArgs e)
        {
            StartSearch();
        }

        private void BtnBatchSearch_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnBatchSearch);
        }

        private void BtnBatchStop_Click(object sender, RoutedEventArgs e)
        {
            BatchStopTest();
        }

        private void BtnBatchStop_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnBatchStop);
        }

        private void BtnBatchTest_Click(object sender, RoutedEventArgs e)
        {
            BatchRunTest();
        }

        private void BtnBatchTest_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnBatchTest);
        }
        
        private void BtnFilesRemove_Click(object sender, RoutedEventArgs e)
        {
            BatchRemoveFiles();
        }

        private void BtnFilesRemove_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnBatchFilesRemove);
        }
        
        private void BtnXmlSearch_Click(object sender, RoutedEventArgs e)
        {
            StartSearch();
        }

        private void BtnXmlSearch_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnBatchXmlSearch);
        }

        private void ClearStatLabels()
        {
            // One chained assignment blanks all twelve count and percent labels.
            NumberOfTotal.Content =
                NumberOfOk.Content =
                NumberOfMessage.Content =
                NumberOfWarn.Content =
                NumberOfError.Content =
                NumberOfCriticalError.Content =
                PercentTotal.Content =
                PercentOk.Content =
                PercentMessage.Content =
                PercentWarn.Content =
                PercentError.Content =
                PercentCriticalError.Content =
                string.Empty;
        }

        /// <summary>
        /// Opens the double-clicked file in the editor tab. It is refused while either the batch
        /// worker or the editor worker runs, because the editor worker tests _loadedFile, which
        /// this replaces. The file is only parsed here; EditorLoad starts the test in the
        /// background.
        /// </summary>
        private void DgBatchFiles_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;

            if (!BatchPreTest()) return;

            if (_bgwEditorProcesser.IsBusy)
            {
                UI.AlertUser("Testing In Progress", "Please wait for the current test to finish.");
                return;
            }

            if (BatchIndexOutOfBounds()) return;
            
            // Reads the row from the grid's selected item, so the view's sort order does not
            // matter.
            var filePath = (string)((DataRowView)DgBatchFiles.SelectedItem).Row[1];
            var fileBytes = FileIO.Read(filePath);

            _loadedFile = new Library.AN2K11(fileBytes, filePath);
            _loadedFile.Parse();
            EditorLoad();
            // Index 1 is the editor tab.
            ChangeTab(1);
        }

        /// <summary>
        /// Shows the selected row's log and counts. When that path has no report yet, it clears
        /// them and shows the NoResults text instead.
        /// </summary>
        private void DgBatchFiles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (BatchIndexOutOfBounds()) return;
            
            var row = ((DataRowView)DgBatchFiles.SelectedItem).Row;
            var report = (Report)Results[row[1]];

            if (report == null)
            {
                ClearStatLabels();
                BatchOutputMessage(string.Empty);
                return;
            }

            BatchOutputMessage(report.FilePath);
            UpdateStatLabels(report);

            if (_search != null)
            {
                // Resets the search so the next find starts from the top of the newly loaded log.
                _search.LastIndex = 0;
            }
        }

        /// <summary>
        /// The log loader needs neither progress nor cancellation, so only the batch worker enables
        /// them.
        /// </summary>
        private void InitializeBatch()
        {
            _bgwBatchProcesser.WorkerReportsProgress = true;
            _bgwBatchProcesser.WorkerSupportsCancellation = true;
            _bgwBatchProcesser.ProgressChanged += BgwBatchProcesserProgressChanged;
            _bgwBatchProcesser.DoWork += BgwBatchProcesserDoWork;
            _bgwBatchProcesser.RunWorkerCompleted += BgwBatchProcesserRunCompleted;
            _bgwLogLoader.DoWork += BgwLogLoader_DoWork;
            _bgwLogLoader.RunWorkerCompleted += BgwLogLoader_RunWorkerCompleted;
        }

        private void InitializeVariables()
        {
            SbarVersion.Content += GetVersion();
            _filesToTest.Columns.Add(new DataColumn("OverallResult"));

            var pathDataColumn = new DataColumn("Path");
            _filesToTest.Columns.Add(pathDataColumn);
            // The primary key makes Rows.Contains(path) a key lookup and makes Rows.Add throw on a
            // duplicate path.
            _filesToTest.PrimaryKey = new[] { pathDataColumn };
            // The grid binds a view of the table, so result cells set on the table show up in the
            // grid.
            DgBatchFiles.ItemsSource = _filesToTest.AsDataView();
        }

        private void NewDataRow(string path)
        {
            var row = _filesToTest.NewRow();
            // Untested rows show a blank result.
            row[0] = "";
            row[1] = path;

            _filesToTest.Rows.Add(row);
        }

        private void ResetBatchStats()
        {
            // The loaded count reflects the rows present at this moment; the other three counters
            // start at zero.
            SbarTotalFilesLoaded.Content = _filesToTest.Rows.Count;
            SbarTotalFilesTested.Content = 0;
            SbarTotalFilesPass.Content = 0;
            SbarTotalFilesFail.Content = 0;
        }

        /// <summary>
        /// Counts reports for the listed rows only, and a result that is neither Pass nor Fail
        /// counts as tested but in neither column. Example: three rows with reports Pass and Fail
        /// for two of them show 3 loaded, 2 tested, 1 pass and 1 fail.
        /// </summary>
        private void UpdateBatchFileStats()
        {
            var filesTested = Results.Count;
            var totalPassedCount = 0;
            var totalFailedCount = 0;

            foreach (var key in _filesToTest.Rows.Cast<DataRow>().Select(row => row[1]))
            {
                var report = (Report)Results[key];
                
                if (report == null)
                {
                    continue;
                }
                
                if (report.OverallResult == eOverallResult.Pass)
                {
                    totalPassedCount++;
                }

                if (((Report)Results[key]).OverallResult == eOverallResult.Fail)
                {
                    totalFailedCount++;
                }
            }

            SbarTotalFilesLoaded.Content = _filesToTest.Rows.Count;
            SbarTotalFilesTested.Content = filesTested;
            SbarTotalFilesPass.Content = totalPassedCount;
            SbarTotalFilesFail.Content = totalFailedCount;
        }

        private void UpdateStatLabels(Report report)
        {
            if (report == null)
            {
                return;
            }

            NumberOfTotal.Content = report.TotalNumberOfTests;
            NumberOfOk.Content = report.NumberOfPassingTests;
            NumberOfMessage.Content = report.NumberOfMessageTests;
            NumberOfWarn.Content = report.NumberOfWarningTests;
            NumberOfError.Content = report.NumberOfErrorTests;
            NumberOfCriticalError.Content = report.NumberOfCriticalTests;

            // Each percentage is taken against the report's own test total; for example, 3 passing
            // of 4 gives (75.00%).
            var total = report.TotalNumberOfTests;
            PercentOk.Content = GetPercentage(report.NumberOfPassingTests, total);
            PercentMessage.Content = GetPercentage(report.NumberOfMessageTests, total);
            PercentWarn.Content = GetPercentage(report.NumberOfWarningTests, total);
            PercentError.Content = GetPercentage(report.NumberOfErrorTests, total);
            PercentCriticalError.Content = GetPercentage(report.NumberOfCriticalTests, total);
        }

        /// <summary>
        /// Before any files are loaded, only Add and Open are enabled.
        /// </summary>
        private void Batch_Buttons_Preload()
        {
            UI.EnableElement(BtnBatchAdd);
            UI.EnableElement(BtnBatchOpen);
            UI.DisableElement(BtnBatchClear);
            UI.DisableElement(BtnBatchSearch);
            UI.DisableElement(BtnBatchStop);
            UI.DisableElement(BtnBatchTest);
            UI.DisableElement(BtnBatchFilesRemove);
        }

        /// <summary>
        /// Files are listed but have no results, so Clear and Search stay off until a run finishes.
        /// </summary>
        private void Batch_Buttons_Loaded_Untested()
        {
            UI.EnableElement(BtnBatchAdd);
            UI.EnableElement(BtnBatchOpen);
            UI.EnableElement(BtnBatchFilesRemove);
            UI.EnableElement(BtnBatchTest);
            UI.DisableElement(BtnBatchClear);
            UI.DisableElement(BtnBatchSearch);
            UI.DisableElement(BtnBatchStop);
        }

        /// <summary>
        /// During a run only Stop is enabled.
        /// </summary>
        private void Batch_Buttons_Loaded_Testing()
        {
            UI.EnableElement(BtnBatchStop);
            UI.DisableElement(BtnBatchAdd);
            UI.DisableElement(BtnBatchOpen);
            UI.DisableElement(BtnBatchClear);
            UI.DisableElement(BtnBatchSearch);
            UI.DisableElement(BtnBatchTest);
            UI.DisableElement(BtnBatchFilesRemove);
        }

        /// <summary>
        /// After a run every button except Stop is enabled.
        /// </summary>
        private void Batch_Buttons_Loaded_PostTest()
        {
            UI.EnableElement(BtnBatchAdd);
            UI.EnableElement(BtnBatchOpen);
            UI.EnableElement(BtnBatchTest);
            UI.EnableElement(BtnBatchClear);
            UI.EnableElement(BtnBatchFilesRemove);
            UI.EnableElement(BtnBatchSearch);
            UI.DisableElement(BtnBatchStop);
        }

        // Used for the # of something / total number.
        private static string GetPercentage(int numerator, int denominator)
        {
            // The cast forces floating-point division, so 3 / 4 gives 0.75 instead of 0. The
            // percent format multiplies by 100, giving (75.00%) in a culture with a dot separator.
            // A zero denominator gives NaN or infinity instead of an exception.
            var percentage = numerator / (double)denominator;
            return string.Format("({0:0.00%})", percentage);
        }
    }
}
