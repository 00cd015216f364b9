/*
 * Drives the XML batch tab, which works like the traditional tab but for XML files checked against
 * a schema. Files go into a path-keyed table bound to its grid, and a background worker parses and
 * tests each file with the schema path from the settings. Reports land in the shared XmlResults
 * table, keyed by path. The constants here also serve the traditional tab's output messages and
 * output folder. A second worker loads the selected file's text log, keeping only the latest
 * requested path while busy, and four button sets track the tab's state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Forms = System.Windows.Forms;
using IO = System.IO;

namespace AN2K11GUI
{
    public partial class MainWindow
    {
        /// <summary>
        /// Batch worker and log loader for this tab, wired in InitializeBatchXml.
        /// </summary>
        private readonly BackgroundWorker _bgwBatchXmlProcesser = new BackgroundWorker();
        private readonly BackgroundWorker _bgwLogBatchXmlLoader = new BackgroundWorker();

        /// <summary>
        /// Same layout as the traditional table: the result in column 0 and the path, as primary
        /// key, in column 1.
        /// </summary>
        private readonly DataTable _xmlFilesToTest = new DataTable();

        private const string FIleTypesXml = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
        /// <summary>
        /// Also the sentinel that both output-message methods compare against, so it is shown as is
        /// instead of being loaded as a path.
        /// </summary>
        private const string NoFilesSelected = "Click on a row on the left to view results.";
        private const string NoResults = "There are no results.";
        private const string LoadingLogMessage = "Loading Text Log Output file...";
        /// <summary>
        /// Folder name that CombinedOutputDir adds under the output directory for both tabs.
        /// </summary>
        private const string An2K11OutputFolder = "BioCTS for AN-2011 Output";
        
        /// <summary>
        /// Written by the log worker thread and read by the completion handler on the UI thread.
        /// </summary>
        private static string _currentXmlBatchLog;

        /// <summary>
        /// The latest log path requested while the loader was busy; null when nothing is waiting.
        /// </summary>
        private string _pendingXmlBatchLogPath;

        /// <summary>
        /// Built in BatchXmlPreTest and read by the worker when XML output is on.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer Xml_XmlSerializer { get; set; }
        
        private DateTime _xmlFinish;
        private DateTime _xmlStart;

        /// <summary>
        /// Results are cleared while the rows still exist, so their result cells are blanked. The
        /// table is then emptied, and the preload buttons replace the untested set. The stats are
        /// reset again so the loaded count reads 0.
        /// </summary>
        private void BatchXmlClear()
        {
            BatchXmlClearResults();
            _xmlFilesToTest.Clear();
            Xml_Batch_Buttons_Preload();
            ResetXmlStats();
        }

        /// <summary>
        /// Keeps the listed files but blanks their results and counts. BatchXmlRunTest relies on
        /// this to empty XmlResults before the worker adds reports.
        /// </summary>
        private void BatchXmlClearResults()
        {
            foreach (DataRow row in _xmlFilesToTest.Rows)
            {
                row[0] = string.Empty;
            }

            XmlResults.Clear();
            ClearXmlStatLabels();
            TxtBatchXmlOutput.Text = string.Empty;
            Xml_Batch_Buttons_Loaded_Untested();
            ResetXmlStats();
        }

        /// <summary>
        /// Rows.Count itself is out of bounds, so a selected index equal to the count is refused.
        /// </summary>
        private bool BatchXmlIndexOutOfBounds()
        {
            return DgBatchXmlFiles.SelectedIndex < 0 || DgBatchXmlFiles.SelectedIndex >= _xmlFilesToTest.Rows.Count;
        }

        /// <summary>
        /// Same rule as the traditional tab: empty input gives NoResults, the sentinel is shown as
        /// is, and anything else is a log path read in the background.
        /// </summary>
        private void BatchXmlOutputMessage(string output)
        {
            if (string.IsNullOrEmpty(output))
            {
                TxtBatchXmlOutput.Text = NoResults;
            }
            else if (output == NoFilesSelected)
            {
                TxtBatchXmlOutput.Text = NoFilesSelected;
            }
            else
            {
                TxtBatchXmlOutput.Text = LoadingLogMessage;
                // A selection made while the loader is busy is queued and loaded once it finishes.
                if (_bgwLogBatchXmlLoader.IsBusy)
                {
                    _pendingXmlBatchLogPath = output;
                    return;
                }

                _bgwLogBatchXmlLoader.RunWorkerAsync(output);
            }
        }

        /// <summary>
        /// Runs after a run that ended without an exception. A single listed file has its report
        /// shown at once; otherwise the emptied output box gets the prompt to select a row. The
        /// folder opened is built from _timeStamp as set by this tab's run.
        /// </summary>
        private void BatchXmlPostTest()
        {
            _xmlFinish = DateTime.Now;
            var elapsed = _xmlFinish - _xmlStart;
            Xml_Batch_Buttons_Loaded_PostTest();
            UpdateXmlFileStats();
            UI.AlertUser("Test Complete", string.Format("Test Time: {0}", elapsed));
            BatchXmlProgressBars(0);

            UpdateXmlFileStats();

            if (_xmlFilesToTest.Rows.Count == 1)
            {
                DataRow row = _xmlFilesToTest.Rows[0];

                Report report = (Report)XmlResults[row[1]];
                if (report == null)
                {
                    return;
                }

                BatchXmlOutputMessage(report.FilePath);
                UpdateXmlStatLabels(report);
            }

            if (string.IsNullOrEmpty(TxtBatchXmlOutput.Text))
            {
                BatchXmlOutputMessage(NoFilesSelected);
            }

            if (DisplayFolderAfterTest)
            {
                FileIO.OpenOutputFolderIfPossible(IO.Path.Combine(CombinedOutputDir, _timeStamp), false);
            }
        }

        /// <summary>
        /// The serializer is built here only when a run may start, before BatchXmlRunTest clears
        /// results and starts the worker.
        /// </summary>
        private bool BatchXmlPreTest()
        {
            if (_bgwBatchXmlProcesser.IsBusy)
            {
                UI.WarnUser("Testing Underway", "Unable to process request; a test is currently being performed.");
                return false;
            }

            Xml_XmlSerializer = FileIO.SetupXmlSerializer(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.An2K11_Xml());
            return true;
        }

        /// <summary>
        /// Runs on the worker thread; the result column is set through the dispatcher since the
        /// grid is bound to the table.
        /// </summary>
        private void BatchXmlProcessFile(BackgroundWorker worker, CancelEventArgs doWorkEventArgs)
        {
            // Taken once; the progress ratio below divides by it.
            var filesToProcess = _xmlFilesToTest.Rows.Count;
            float filesProcessed = 0;

            // Shared with the traditional tab; there is one value per run.
            _timeStamp = FileIO.TimeStamp;

            foreach (DataRow row in _xmlFilesToTest.Rows)
            {
                if (worker.CancellationPending)
                {
                    worker.ReportProgress(0);
                    doWorkEventArgs.Cancel = true;
                    return;
                }
                
                var filePath = (string)row[1];
                
                // The schema path is read from the settings for each file, and a missing schema
                // file falls back to the default location.
                var schemaPath = SchemaFileLocation;

                // A file that no longer exists is skipped without a report, so its result stays
                // blank and it is not counted as tested.
                if (!IO.File.Exists(filePath))
                {
                    continue;
                }

                try
                {
                    // Parse comes before Test. Both, along with the output writes, run on this
                    // worker thread.
                    DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.An2K11_Xml file = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.An2K11_Xml(schemaPath, filePath);
                    file.Parse();
                    file.Test();

                    // The bound result cell is set on the UI thread, and Invoke blocks until that
                    // is done.
                    Dispatcher.Invoke(new Action(() => { row[0] = file.OverallResults; }));

                    var outputFilePath = FileIO.TextOutput(filePath, CombinedOutputDir, _timeStamp, file.ToString());
                    Report report = file.MakeReport(outputFilePath);

                    // Paths are unique through the primary key and XmlResults is cleared before
                    // the run, so Add sees each key once.
                    XmlResults.Add(filePath, report);

                    if (XmlOutputOption)
                    {
                        FileIO.XmlOutput(Xml_XmlSerializer, filePath, CombinedOutputDir, _timeStamp, file);
                    }
                }
                catch (DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions.InvalidSchemaException err)
                {
                    // An invalid schema ends the loop with break, and the finally block still
                    // counts this file. Any other exception leaves DoWork and reaches the
                    // completion handler as e.Error.
                    UI.WarnUser("Invalid XML Schema", err.Message);
                    break;
                }
                finally
                {
                    filesProcessed++;
                    // Example: the second of four files reports (int)(0.5 * 100) = 50.
                    var percentageProcessed = (int)((filesProcessed / filesToProcess) * 100);
                    worker.ReportProgress(percentageProcessed);
                }
            }
        }


        /// <summary>
        /// Same scale as BatchProgressBars, applied to this tab's status bar.
        /// </summary>
        private void BatchXmlProgressBars(int value)
        {
            SbarXmlMainProgress.Value = value;
            TaskbarItemInfo.ProgressValue = (value) / 100.0;
            TaskbarItemInfo.ProgressState = (value == 0) ? System.Windows.Shell.TaskbarItemProgressState.None : System.Windows.Shell.TaskbarItemProgressState.Normal;
        }

        /// <summary>
        /// Removes every file in the list, not only the selected row.
        /// </summary>
        private void BatchXmlRemoveFiles()
        {
            BatchXmlClear();
        }

        /// <summary>
        /// BatchXmlPreTest both checks for a running test and prepares the serializer. Results are
        /// then cleared so the worker's Add calls meet no old keys.
        /// </summary>
        private void BatchXmlRunTest()
        {
            if (!BatchXmlPreTest()) return;

            BatchXmlClearResults();
            Xml_Batch_Buttons_Loaded_Testing();
            _bgwBatchXmlProcesser.RunWorkerAsync();
        }

        /// <summary>
        /// The buttons switch back when the worker completes, once it has seen the cancel request.
        /// </summary>
        private void BatchXmlStopTest()
        {
            UI.DisableElement(BtnBatchXmlStop);
            _bgwBatchXmlProcesser.CancelAsync();
        }

        /// <summary>
        /// _xmlStart is taken on the worker thread as the run begins.
        /// </summary>
        private void BgwBatchXmlProcesserDoWork(object sender, DoWorkEventArgs e)
        {
            _xmlStart = DateTime.Now;
            BackgroundWorker worker = (BackgroundWorker)sender;
            BatchXmlProcessFile(worker, e);
        }

        private void BgwBatchXmlProcesserProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BatchXmlProgressBars(e.ProgressPercentage);
        }

        /// <summary>
        /// An exception restores the post-test buttons and counts, resets progress, shows the
        /// message and returns before BatchXmlPostTest. Any other completion goes through
        /// BatchXmlPostTest.
        /// </summary>
        private void BgwBatchXmlProcesserRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Xml_Batch_Buttons_Loaded_PostTest();
                UpdateXmlFileStats();
                BatchXmlProgressBars(0);
                UI.WarnUser("Test Stopped", e.Error.Message);
                return;
            }

            BatchXmlPostTest();
        }

        private void BgwLogBatchXmlLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            var filePath = (string)e.Argument;
            _currentXmlBatchLog = FileIO.ReadTextFile(filePath);
        }

        /// <summary>
        /// A pending request means the selection changed while the log was being read. The log just
        /// read is dropped and the newer path is loaded instead.
        /// </summary>
        private void BgwLogBatchXmlLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_pendingXmlBatchLogPath != null)
            {
                var nextPath = _pendingXmlBatchLogPath;
                _pendingXmlBatchLogPath = null;
                _bgwLogBatchXmlLoader.RunWorkerAsync(nextPath);
                return;
            }

            TxtBatchXmlOutput.Text = _currentXmlBatchLog;
        }

        private void BtnBatchXmlAdd_Click(object sender, RoutedEventArgs e)
        {
            // Opens the dialog directly and keeps the current list; the Open button passes true to
            // replace it.
            XmlBatchOpenDialog(false);
        }

        private void BtnBatchXmlAdd_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Each IsEnabledChanged handler of this tab passes its matching button to
            // UI.DimElement when that button's enabled state changes.
            UI.DimElement(BtnBatchXmlAdd);
        }

        private void BtnBatchXmlClear_Click(object sender, RoutedEventArgs e)
        {
            // Clears results only; the listed files remain.
            BatchXmlClearResults();
        }

        private void BtnBatchXmlClear_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnBatchXmlClear);
        }

        private void BtnBatchXmlOpen_Click(object sender, RoutedEventArgs e)
        {
            XmlBatchOpenDialog(true);
        }

        private void BtnBatchXmlOpen_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnBatchXmlOpen);
        }

        private void BtnBatchXmlStop_Click(object sender, RoutedEventArgs e)
        {
            BatchXmlStopTest();
        }

        private void BtnBatchXmlStop_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnBatchXmlStop);
        }

        private void BtnBatchXmlTest_Click(object sender, RoutedEventArgs e)
        {
            BatchXmlRunTest();
        }

        private void BtnBatchXmlTest_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnBatchXmlTest);
        }
        
        private void BtnXmlFilesRemove_Click(object sender, RoutedEventArgs e)
        {
            BatchXmlRemoveFiles();
        }

        private void BtnXmlFilesRemove_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnBatchXmlFilesRemove);
        }

        private void ClearXmlStatLabels()
        {
            // One chained assignment blanks all twelve count and percent labels.
            NumberOfXmlTotal.Content =
                NumberOfXmlOk.Content =
                NumberOfXmlMessage.Content =
                NumberOfXmlWarn.Content =
                NumberOfXmlError.Content =
                NumberOfXmlCriticalError.Content =
                PercentXmlTotal.Content =
                PercentXmlOk.Content =
                PercentXmlMessage.Content =
                PercentXmlWarn.Content =
                PercentXmlError.Content =
                PercentXmlCriticalError.Content =
                string.Empty;
        }

        private void DgBatchXmlFiles_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Shows the selected row's log and counts. When that path has no report, it shows the
        /// NoResults text and blank labels.
        /// </summary>
        private void DgBatchXmlFiles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (BatchXmlIndexOutOfBounds()) return;

            var row = ((DataRowView)DgBatchXmlFiles.SelectedItem).Row;
            var report = (Report)XmlResults[row[1]];

            if (report == null)
            {
                ClearXmlStatLabels();
                BatchXmlOutputMessage(string.Empty);
                return;
            }

            BatchXmlOutputMessage(report.FilePath);
            UpdateXmlStatLabels(report);

            if (_search != null)
            {
                // Restarts the search at the top of the newly shown log.
                _search.LastIndex = 0;
            }
        }

        private void InitializeBatchXml()
        {
            // Progress and cancellation are enabled for the batch worker only; the log loader runs
            // without them.
            _bgwBatchXmlProcesser.WorkerReportsProgress = true;
            _bgwBatchXmlProcesser.WorkerSupportsCancellation = true;
            _bgwBatchXmlProcesser.ProgressChanged += BgwBatchXmlProcesserProgressChanged;
            _bgwBatchXmlProcesser.DoWork += BgwBatchXmlProcesserDoWork;
            _bgwBatchXmlProcesser.RunWorkerCompleted += BgwBatchXmlProcesserRunCompleted;
            _bgwLogBatchXmlLoader.DoWork += BgwLogBatchXmlLoader_DoWork;
            _bgwLogBatchXmlLoader.RunWorkerCompleted += BgwLogBatchXmlLoader_RunWorkerCompleted;
        }

        private void InitializeXmlVariables()
        {
            SbarXmlVersion.Content += GetVersion();
            _xmlFilesToTest.Columns.Add(new DataColumn("OverallResult"));

            var pathDataColumn = new DataColumn("Path");
            _xmlFilesToTest.Columns.Add(pathDataColumn);
            // The primary key backs Rows.Contains in XmlBatchOpenDialog and rejects a duplicate
            // path on Add.
            _xmlFilesToTest.PrimaryKey = new[] { pathDataColumn };
            // Binding a view means result cells set on the table appear in the grid.
            DgBatchXmlFiles.ItemsSource = _xmlFilesToTest.AsDataView();
        }

        private void NewXmlDataRow(string path)
        {
            var row = _xmlFilesToTest.NewRow();
            row[0] = "";
            row[1] = path;

            _xmlFilesToTest.Rows.Add(row);
        }

        private void ResetXmlStats()
        {
            SbarXmlTotalFilesLoaded.Content = _xmlFilesToTest.Rows.Count;
            SbarXmlTotalFilesTested.Content = 0;
            SbarXmlTotalFilesPass.Content = 0;
            SbarXmlTotalFilesFail.Content = 0;
        }

        /// <summary>
        /// Tested is the size of XmlResults. Pass and fail count only reports for listed rows, and
        /// a result other than Pass or Fail falls in neither. Example: four rows with reports Pass,
        /// Pass and Fail give 4 loaded, 3 tested, 2 pass and 1 fail.
        /// </summary>
        private void UpdateXmlFileStats()
        {
            var filesTested = XmlResults.Count;
            var totalPassedCount = 0;
            var totalFailedCount = 0;

            foreach (var key in _xmlFilesToTest.Rows.Cast<DataRow>().Select(row => row[1]))
            {
                var report = (Report)XmlResults[key];

                if (report == null)
                {
                    continue;
                }

                if (((Report)XmlResults[key]).OverallResult == eOverallResult.Pass)
                {
                    totalPassedCount++;
                }

                if (((Report)XmlResults[key]).OverallResult == eOverallResult.Fail)
                {
                    totalFailedCount++;
                }
            }

            SbarXmlTotalFilesLoaded.Content = _xmlFilesToTest.Rows.Count;
            SbarXmlTotalFilesTested.Content = filesTested;
            SbarXmlTotalFilesPass.Content = totalPassedCount;
            SbarXmlTotalFilesFail.Content = totalFailedCount;
        }

        private void UpdateXmlStatLabels(Report report)
        {
            if (report == null)
            {
                return;
            }

            NumberOfXmlTotal.Content = report.TotalNumberOfTests;
            NumberOfXmlOk.Content = report.NumberOfPassingTests;
            NumberOfXmlMessage.Content = report.NumberOfMessageTests;
            NumberOfXmlWarn.Content = report.NumberOfWarningTests;
            NumberOfXmlError.Content = report.NumberOfErrorTests;
            NumberOfXmlCriticalError.Content = report.NumberOfCriticalTests;

            // Percentages use the report's own total; for example, 1 error in 8 tests gives
            // (12.50%).
            var total = report.TotalNumberOfTests;
            PercentXmlOk.Content = GetPercentage(report.NumberOfPassingTests, total);
            PercentXmlMessage.Content = GetPercentage(report.NumberOfMessageTests, total);
            PercentXmlWarn.Content = GetPercentage(report.NumberOfWarningTests, total);
            PercentXmlError.Content = GetPercentage(report.NumberOfErrorTests, total);
            PercentXmlCriticalError.Content = GetPercentage(report.NumberOfCriticalTests, total);
        }

        /// <summary>
        /// Adds the chosen XML files, emptying the list first when clear is true. Paths already
        /// listed are skipped through the primary-key lookup.
        /// </summary>
        private void XmlBatchOpenDialog(bool clear)
        {
            var openFileDialog = FileIO.OpenFileDialog(true, DefaultXml, FIleTypesXml);
            var showDialog = openFileDialog.ShowDialog();

            if (showDialog != Forms.DialogResult.OK) return;
            
            if (clear)
            {
                BatchXmlClear();
            }

            var filesNotLoaded = openFileDialog.FileNames.Where(path => !_xmlFilesToTest.Rows.Contains(path));
            foreach (var path in filesNotLoaded)
            {
                NewXmlDataRow(path);
            }

            UpdateXmlFileStats();
            Xml_Batch_Buttons_Loaded_Untested();
        }

        /// <summary>
        /// Before any files are loaded, only Add and Open are enabled.
        /// </summary>
        private void Xml_Batch_Buttons_Preload()
        {
            UI.EnableElement(BtnBatchXmlAdd);
            UI.EnableElement(BtnBatchXmlOpen);
            UI.DisableElement(BtnBatchXmlClear);
            UI.DisableElement(BtnBatchXmlSearch);
            UI.DisableElement(BtnBatchXmlStop);
            UI.DisableElement(BtnBatchXmlTest);
            UI.DisableElement(BtnBatchXmlFilesRemove);
        }

        /// <summary>
        /// Files are listed but untested, so Clear and Search stay off until a run finishes.
        /// </summary>
        private void Xml_Batch_Buttons_Loaded_Untested()
        {
            UI.EnableElement(BtnBatchXmlAdd);
            UI.EnableElement(BtnBatchXmlOpen);
            UI.EnableElement(BtnBatchXmlFilesRemove);
            UI.EnableElement(BtnBatchXmlTest);
            UI.DisableElement(BtnBatchXmlClear);
            UI.DisableElement(BtnBatchXmlSearch);
            UI.DisableElement(BtnBatchXmlStop);
        }

        /// <summary>
        /// During a run only Stop is enabled.
        /// </summary>
        private void Xml_Batch_Buttons_Loaded_Testing()
        {
            UI.EnableElement(BtnBatchXmlStop);
            UI.DisableElement(BtnBatchXmlAdd);
            UI.DisableElement(BtnBatchXmlOpen);
            UI.DisableElement(BtnBatchXmlClear);
            UI.DisableElement(BtnBatchXmlSearch);
            UI.DisableElement(BtnBatchXmlTest);
            UI.DisableElement(BtnBatchXmlFilesRemove);
        }

        /// <summary>
        /// After a run every button except Stop is enabled.
        /// </summary>
        private void Xml_Batch_Buttons_Loaded_PostTest()
        {
            UI.EnableElement(BtnBatchXmlAdd);
            UI.EnableElement(BtnBatchXmlOpen);
            UI.EnableElement(BtnBatchXmlTest);
            UI.EnableElement(BtnBatchXmlClear);
            UI.EnableElement(BtnBatchXmlFilesRemove);
            UI.EnableElement(BtnBatchXmlSearch);
            UI.DisableElement(BtnBatchXmlStop);
        }
    }
}
