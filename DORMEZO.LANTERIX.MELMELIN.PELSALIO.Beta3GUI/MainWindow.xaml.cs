    /*
     * Drives a three-tab window for testing binary files: a batch list, a single-file editor, and
     * an options page. In batch mode, picked files become rows of a DataTable keyed by path. A
     * background worker walks the rows and, for each file, builds a BIR from the format blocks
     * chosen in Controller, parses and tests it, stores the report text in a shared Hashtable
     * under the same path, and can write text or XML output under one timestamped folder. The
     * editor holds a single BIR in _loadedBIR, parsed from a file or built from a template, and
     * shows it through data binding. A second worker tests it, and its completion handler redraws
     * the result images and the status banner. Options are saved to application settings, and
     * changing any format discards the editor, the batch results and the file list.
     */
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shell;
    using System.Windows.Threading;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI.Properties;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DialogResult = System.Windows.Forms.DialogResult;
    using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
    using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
    using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
    namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI
    {
        /// <summary>
        /// Interaction logic for MainWindow.xaml
        /// </summary>
        public partial class MainWindow
        {
        #region Private Variables

        /// <summary>
        /// Runs BatchProcessFile off the UI thread; InitializeBatch enables progress reporting and
        /// cancellation on it.
        /// </summary>
        private readonly BackgroundWorker _bgwBatchProcesser = new BackgroundWorker();
        /// <summary>
        /// Batch file list bound to the grid: column 0 holds the overall result (empty until
        /// tested), column 1 holds the path, which is also the primary key.
        /// </summary>
        private readonly DataTable _filesToTest = new DataTable();
        /// <summary>
        /// Runs _loadedBIR.Test off the UI thread; its completion handler then updates the editor
        /// views on the UI thread.
        /// </summary>
        private readonly BackgroundWorker _bgwEditorProcesser = new BackgroundWorker();

        /// <summary>
        /// Matches BatchOpenDialog so the dialog can be queued through Dispatcher.BeginInvoke;
        /// clear says whether existing rows are dropped first.
        /// </summary>
        private delegate void BatchOpener(bool clear);
        /// <summary>
        /// Matches EditorOpenDialog for the same Dispatcher.BeginInvoke queuing.
        /// </summary>
        private delegate void EditorOpener();

        #endregion
        #region Constructor

        public MainWindow()
        {
        InitializeComponent();
        // Must run after InitializeComponent, because it binds dgBatchFiles to the table;
        // SetUpStatusBars runs last and reads the current Controller formats.
        InitializeVariables();
        InitializeBatch();
        InitializeOptions();
        InitializeEditor();
        SetUpStatusBars();
        }

        #endregion
        #region General Methods

        /// <summary>
        /// The batch test, the double-click load and the editor Open all refuse to start unless at
        /// least one block kind is enabled.
        /// </summary>
        private static bool AnyFormatSelected()
        {
        return Controller.SecurityBlockSelected || Controller.PatronSelected ||
               Controller.DataFormatSelected;
        }
        /// <summary>
        /// Callers pass 1 after loading a file into the editor and 2 to send the user to the
        /// options page.
        /// </summary>
        private void ChangeTab(int index)
        {
        tabControl.SelectedIndex = index;
        }
        private static string GetVersion()
        {
        return Assembly.GetEntryAssembly().GetName().Version.ToString();
        }

        #endregion
        #region About

        private void MnuAbout_Click(object sender, RoutedEventArgs e)
        {
        About window = new About {Owner = this};
        window.ShowDialog();
        }
        private void MnuExit_Click(object sender, RoutedEventArgs e)
        {
        Close();
        }
        private void SetUpStatusBars()
        {
        // Appends to the label's existing text, so the text set on the label is kept in front of
        // the version.
        sbarVersion.Content += GetVersion();
        sbarEditorVersion.Content += GetVersion();

        SetSBHStatusLabels();
        SetBDBStatusLabels();
        SetSBStatusLabels();
        }

        #endregion
        #region Options

        private void SetSBHStatusLabels()
        {
        // Batch and editor status bars get identical text so both tabs agree; the same holds for
        // the two methods below.
        string patronFormatString = $"SBH Format: {Controller.PatronFormat}";
        sbarCurrentPatronFormat.Content = patronFormatString;
        sbarEditorCurrentPatronFormat.Content = patronFormatString;
        }
        private void SetBDBStatusLabels()
        {
        string dataFormatString = $"BDB Format: {Controller.DataFormat}";
        sbarCurrentDataFormat.Content = dataFormatString;
        sbarEditorCurrentDataFormat.Content = dataFormatString;
        }
        private void SetSBStatusLabels()
        {
        string securityFormatString = $"SB Format: {Controller.SecurityFormat}";
        sbarCurrentSecurityFormat.Content = securityFormatString;
        sbarEditorCurrentSecurityFormat.Content = securityFormatString;
        }
        // This method handles a click on the "apply" button.
        private void BtnOptionsApply_Click(object sender, RoutedEventArgs e)
        {
        // If any chosen format differs from the current one, everything built under the old
        // formats is thrown away: the editor BIR, the batch results and the file rows themselves.
        if(Controller.PatronFormat != cmboPatronFormats.SelectedItem.ToString() ||
           Controller.DataFormat != cmboDataFormats.SelectedItem.ToString() ||
           Controller.SecurityFormat != cmboSecurityFormats.SelectedItem.ToString())
        {
            ClearEditor();
            BatchClearResults();
            _filesToTest.Clear();
        }
        // Formats are assigned even when unchanged, which leaves them as they were.
        Controller.PatronFormat = cmboPatronFormats.SelectedItem.ToString();
        Controller.DataFormat = cmboDataFormats.SelectedItem.ToString();
        Controller.SecurityFormat = cmboSecurityFormats.SelectedItem.ToString();

        SetSBHStatusLabels();
        SetBDBStatusLabels();
        SetSBStatusLabels();
        // Disabling Apply marks the options as clean; DirtyOptions enables it again on the next
        // change.
        UI.DisableElement(btnOptionsApply);

        // IsChecked is a nullable bool because a CheckBox can be three-state; null leaves the
        // stored setting untouched.
        if(chkDisplayFolder.IsChecked != null)
        {
            DisplayFolderAfterTest = (bool)chkDisplayFolder.IsChecked;
        }
        if(chkTextOutput.IsChecked != null)
        {
            CreateTextOutput = (bool)chkTextOutput.IsChecked;
        }
        if(chkXmlOutput.IsChecked != null)
        {
            CreateXmlOutput = (bool)chkXmlOutput.IsChecked;
        }
        // The setter falls back to the Desktop when the typed directory does not exist, so a bad
        // path is not stored.
        OutputDirectoryPath = txtOutputDirectory.Text;
        }
        private void BtnOutputDirectoryBrowse_Click(object sender, RoutedEventArgs e)
        {
        FolderBrowserDialog dlg = FileIO.OpenFolderDialog();
        DialogResult result = dlg.ShowDialog();
        // A cancelled dialog or a folder that no longer exists leaves the text box as it was;
        // nothing is saved until Apply.
        if(result != System.Windows.Forms.DialogResult.OK) return;
        if(Directory.Exists(dlg.SelectedPath)) txtOutputDirectory.Text = dlg.SelectedPath;
        }
        private void DirtyOptions(object sender, RoutedEventArgs e)
        {
        // Shared change handler for the option controls: any edit makes Apply available.
        UI.EnableElement(btnOptionsApply);
        }
        private void InitializeOptions()
        {
        // ItemsSource is set before the selection, since IndexOf searches the items; a current
        // format missing from its list gives -1, so that combo box starts with no selection.
        cmboPatronFormats.ItemsSource = Controller.ListPatronFormats();
        cmboDataFormats.ItemsSource = Controller.ListDataFormats();
        cmboSecurityFormats.ItemsSource = Controller.ListSecurityFormats();

        cmboPatronFormats.SelectedIndex = cmboPatronFormats.Items.IndexOf(Controller.PatronFormat);
        cmboDataFormats.SelectedIndex = cmboDataFormats.Items.IndexOf(Controller.DataFormat);
        cmboSecurityFormats.SelectedIndex = cmboSecurityFormats.Items.IndexOf(Controller.SecurityFormat);

        // Explains to the user the output layout: the named folder, the timestamp pattern and the
        // optional subfolders.
        lblOutputDirExplain.Content = $@"A new folder ""{Beta3OutputFolder}"" will be created in the above directory.";

        lblTimestampExplain.Content += $@" ""{"yyyy.MM.dd.HH.mm.ss"}""";
        chkTextOutput.Content += $@" (Adds a ""{"Text Output"}"" folder)";
        chkXmlOutput.Content += $@" (Adds a ""{"XML Output"}"" folder)";

        // Fill the controls from the persisted settings so the page opens showing what is in
        // effect.
        txtOutputDirectory.Text = OutputDirectoryPath;

        chkDisplayFolder.IsChecked = DisplayFolderAfterTest;
        chkTextOutput.IsChecked = CreateTextOutput;
        chkXmlOutput.IsChecked = CreateXmlOutput;
        }

        #endregion
        #region Batch Testing

        /// <summary>
        /// Full reset: results, output text and rows are cleared, and Test is disabled because no
        /// files remain.
        /// </summary>
        private void BatchClear()
        {
        BatchClearResults();
        BatchOutputMessage(string.Empty);
        _filesToTest.Clear();
        UI.DisableElement(btnBatchTest);
        }
        private void BatchClearResults()
        {
        // Keeps the rows but blanks each result and empties the shared Results table, so a new run
        // starts clean and Results.Add will not meet a path that is already stored.
        foreach(DataRow row in _filesToTest.Rows)
        {
            row[0] = "";
        }
        Results.Clear();

        BatchOutputMessage(string.Empty);
        }
        private bool BatchIndexOutOfBounds()
        {
        // SelectedIndex is -1 when nothing is selected; the check keeps the row lookups in range.
        return dgBatchFiles.SelectedIndex < 0 || dgBatchFiles.SelectedIndex >= _filesToTest.Rows.Count;
        }
        private void BatchOpenDialog(bool clear)
        {
        // true allows picking several files at once.
        OpenFileDialog openBinaryDlg = FileIO.OpenFileDialog(true, DefaultExtension, FileTypes);
        DialogResult result = openBinaryDlg.ShowDialog();
        if(result != System.Windows.Forms.DialogResult.OK) return;
        // Clearing happens only after OK, so cancelling Open keeps the current list.
        if(clear) BatchClear();
        // Rows.Contains searches by the primary key, so paths already listed are skipped rather
        // than added again. Example: the list holds a.bin and the user picks a.bin and b.bin; only
        // b.bin gets a new row.
        string[] fileNamesNotAlreadyLoaded = openBinaryDlg.FileNames.Where(path => !_filesToTest.Rows.Contains(path)).ToArray();
        foreach(string path in fileNamesNotAlreadyLoaded) NewDataRow(path);
        }
        private void BatchOutputMessage(string output)
        {
        txtOutput.Text = output;
        }
        private void BatchPostTest()
        {
        // _start is set when DoWork begins, so the duration covers the worker run up to this
        // completion callback.
        _finish = DateTime.Now;
        TimeSpan duration = _finish - _start;
        UI.EnableElement(btnBatchTest);
        UI.DisableElement(btnBatchStop);
        UI.AlertUser("Test Complete", $"Test Time: {duration}");
        // 0 empties the status bar and clears the taskbar progress.
        BatchProgressBars(0);

        // With a single file there is no row to click, so its report is shown at once.
        if(_filesToTest.Rows.Count == 1)
        {
            DataRow row = _filesToTest.Rows[0];
            BatchOutputMessage((string)Results[row[1]]);
        }
        // Otherwise the output box prompts the user to pick a row.
        if(txtOutput.Text == "") BatchOutputMessage("Click on a row on the left to view results.");

        // Open file directory if user enabled that.
        if(DisplayFolderAfterTest)
        {
            // Opens the folder of this run, named by the timestamp taken at the start of
            // BatchProcessFile.
            FileIO.OpenOutputFolderIfPossible(Path.Combine(CombinedOutputDir, _currentTimeStamp), false);
        }
        }
        private bool BatchPreTest()
        {
        // Without a format there is nothing to test, so the user is sent to the options tab.
        if(!AnyFormatSelected())
        {
            UI.WarnUser("Unable to Test", "There are no Testing Modules Selected. Please select one in the Option window.");
            ChangeTab(2);
            return false;
        }
        // Also blocks the editor double-click while a batch runs.
        if(_bgwBatchProcesser.IsBusy)
        {
            UI.WarnUser("Testing Underway", "Unable to process request; a test is currently being performed.");
            return false;
        }
        return true;
        }
        /// <summary>
        /// Runs on the worker thread. For each row it reads the file, attaches the selected format
        /// blocks, parses, tests, records the result in the row and the report in Results, writes
        /// any requested output, and reports progress.
        /// </summary>
        private void BatchProcessFile(BackgroundWorker worker, DoWorkEventArgs doWorkEventArgs)
        {
        // Floats keep count/numRows from doing integer division: after 1 of 3 files the progress
        // is 33, after 3 of 3 it is 100.
        float numRows = _filesToTest.Rows.Count;
        float count = 0;
        // One timestamp per run, so every file's output lands in the same folder.
        _currentTimeStamp = FileIO.TimeStamp;
        foreach(DataRow row in _filesToTest.Rows)
        {
            // If user clicked stop, stop the testing process.
            if(worker.CancellationPending)
            {
                // Cancellation is checked only between files, so a file already being processed
                // finishes first. Reporting 0 resets the bars, and Cancel = true makes
                // RunWorkerCompleted see e.Cancelled.
                worker.ReportProgress(0);
                doWorkEventArgs.Cancel = true;
                break;
            }

            // Column 1 holds the path.
            string path = (string)row[1];

            // Start a list of file types to be written
            List<Type> types = new List<Type>();

            // Read from file
            byte[] data = FileIO.Read(path);

            // Create BIR
            BIR bir = new BIR {FileUnderTestPath = path};

            #region Controller

            // Set Local Fields based on user options
            if(Controller.PatronSelected && Controller.Selected_PatronFormat != null)
            {
                // A block is attached only when its flag is set and Controller has an instance, so
                // a BIR may carry any mix of SBH, BDB and SB; the runtime type of each attached
                // block is collected for the XML writer.
                bir.SBH = Controller.Selected_PatronFormat;
                types.Add(bir.SBH.GetType());
            }
            if(Controller.DataFormatSelected && Controller.Selected_DataFormat != null)
            {
                bir.BDB = Controller.Selected_DataFormat;
                types.Add(bir.BDB.GetType());
            }
            if(Controller.SecurityBlockSelected && Controller.Selected_SecurityFormat != null)
            {
                bir.SB = Controller.Selected_SecurityFormat;
                types.Add(bir.SB.GetType());
            }

            #endregion
            // Parse out file
            bir.Parse(data);
            // Testing follows parsing, because the results are drawn from the parsed data.
            bir.Test();

            row[0] = bir.OverallResult;

            // Keyed by the same path as the row's primary key, which is how SelectionChanged and
            // BatchPostTest find a file's report.
            Results.Add(path, bir.ToString());

            // Write Output If Required
            if(CreateTextOutput)
            {
                FileIO.TextOutput(path, CombinedOutputDir, _currentTimeStamp, bir.ToString());
            }
            if(CreateXmlOutput)
            {
                // The types gathered above are passed with the BIR for XML output.
                FileIO.XmlOutput(path, CombinedOutputDir, _currentTimeStamp, bir, types.ToArray());
            }
            count++;
            // Percent done after this file, truncated to an int.
            int progress = (int)((count / numRows) * 100);
            worker.ReportProgress(progress);
        }
        }
        private void BatchProgressBars(int value)
        {
        // The status bar takes 0 to 100 and the taskbar takes 0.0 to 1.0: for example, 50 gives
        // 0.5 with Normal state, and 0 gives None, which hides the taskbar progress.
        sbarMainProgress.Value = value;
        TaskbarItemInfo.ProgressValue = (double)value / 100;
        TaskbarItemInfo.ProgressState = value == 0
            ? TaskbarItemProgressState.None
            : TaskbarItemProgressState.Normal;
        }
        private void BatchRunTest()
        {
        // Order matters: check first, clear old results so Results.Add succeeds, swap the buttons,
        // then start; the completion handler restores the buttons.
        if(!BatchPreTest()) return;
        BatchClearResults();
        UI.DisableElement(btnBatchTest);
        UI.EnableElement(btnBatchStop);
        _bgwBatchProcesser.RunWorkerAsync();
        }
        private void BatchStopTest()
        {
        // Stop is disabled right away so it cannot be clicked twice; the worker stops at the next
        // file boundary.
        UI.DisableElement(btnBatchStop);
        _bgwBatchProcesser.CancelAsync();
        }
        private void BgwBatchProcesserDoWork(object sender, DoWorkEventArgs e)
        {
        _start = DateTime.Now;
        // The sender is this worker, passed on so BatchProcessFile can check for cancellation and
        // report progress.
        BackgroundWorker worker = sender as BackgroundWorker;
        BatchProcessFile(worker, e);
        }
        private void BgwBatchProcesserProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        BatchProgressBars(e.ProgressPercentage);
        }
        private void BgwBatchProcesserRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        // The completion steps (timing message, button reset, opening the folder) run only when
        // the run was not cancelled. A cancelled run only re-enables the Test button.
        if(!e.Cancelled) BatchPostTest();
        else UI.EnableElement(btnBatchTest);
        }
        private void BtnBatchAdd_Click(object sender, RoutedEventArgs e)
        {
        // BeginInvoke queues the dialog to open after the click handler returns; false appends to
        // the current list.
        btnBatchAdd.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new BatchOpener(BatchOpenDialog), false);
        }
        private void BtnBatchClear_Click(object sender, RoutedEventArgs e)
        {
        // Only the results are cleared; the file list stays for another run.
        BatchClearResults();
        }
        private void BtnBatchOpen_Click(object sender, RoutedEventArgs e)
        {
        // true replaces the current list with the new picks.
        btnBatchOpen.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new BatchOpener(BatchOpenDialog), true);
        }
        private void BtnBatchStop_Click(object sender, RoutedEventArgs e)
        {
        BatchStopTest();
        }
        private void BtnBatchStop_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        // Runs each time the enabled state changes, so the button's look follows it.
        UI.DimElement(btnBatchStop);
        }
        private void BtnBatchTest_Click(object sender, RoutedEventArgs e)
        {
        BatchRunTest();
        }
        private void BtnBatchTest_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        UI.DimElement(btnBatchTest);
        }
        private void DgBatchFiles_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        // Marked handled first, so the double-click does not travel further even if the load is
        // refused.
        e.Handled = true;
        if(!BatchPreTest()) return;
        if(BatchIndexOutOfBounds()) return;
        // The file is read again from disk and loaded into the editor, apart from the batch run's
        // BIR.
        string path = (string)_filesToTest.Rows[dgBatchFiles.SelectedIndex][1];
        byte[] data = FileIO.Read(path);
        ParseBIR(path, data);
        EditorLoad();
        ChangeTab(1);
        Refresh();
        }
        private void DgBatchFiles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        // Also fires when the selection is cleared, with index -1.
        if(BatchIndexOutOfBounds())
        {
            return;
        }
        DataRow row = _filesToTest.Rows[dgBatchFiles.SelectedIndex];
        // Before a file has been tested, Results has no entry for its path and the Hashtable
        // indexer returns null.
        BatchOutputMessage((string)Results[row[1]]);
        }
        private void InitializeBatch()
        {
        // Progress reporting must be on, or the worker's ReportProgress call throws
        // InvalidOperationException; all of this must be wired before the first RunWorkerAsync.
        _bgwBatchProcesser.WorkerReportsProgress = true;
        _bgwBatchProcesser.WorkerSupportsCancellation = true;
        _bgwBatchProcesser.ProgressChanged += BgwBatchProcesserProgressChanged;
        _bgwBatchProcesser.DoWork += BgwBatchProcesserDoWork;
        _bgwBatchProcesser.RunWorkerCompleted += BgwBatchProcesserRunCompleted;
        }
        private void InitializeVariables()
        {
        _filesToTest.Columns.Add(new DataColumn("OverallResult"));
        // Set PrimaryKey to path so we can simply accept duplicates.
        DataColumn pathCol = new DataColumn("Path");
        _filesToTest.Columns.Add(pathCol);
        // The primary key on the path lets BatchOpenDialog call Rows.Contains(path) and forbids
        // two rows with the same path.
        _filesToTest.PrimaryKey = new[] {pathCol};

        // AsDataView gives a live view, so rows added or cleared show in the grid without binding
        // again.
        dgBatchFiles.ItemsSource = _filesToTest.AsDataView();
        }
        private void NewDataRow(string path)
        {
        DataRow dr = _filesToTest.NewRow();
        // Every new row starts untested, and Test becomes available because the list is now
        // non-empty.
        dr[0] = string.Empty;
        dr[1] = path;
        _filesToTest.Rows.Add(dr);
        UI.EnableElement(btnBatchTest);
        }

        #endregion
        #region Editor

        private bool NoFileLoaded => _loadedBIR == null;
        // This method does the checking for errors on the background thead
        private void BgwEditorProcesser_DoWork(object sender, DoWorkEventArgs e)
        {
        // Runs on the worker thread; all UI updates wait for RunWorkerCompleted.
        _loadedBIR.Test();
        }
        private void BgwEditorProcesser_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        // Lists are redrawn first, then a result image is set only for each block that is present,
        // and finally the status banner is set.
        Refresh();
        Do_SBH_Work();
        Do_BDB_Work();
        Do_SB_Work();
        SetStatusToResults();
        }
        private void BtnEditLoadFieldData_Click(object sender, RoutedEventArgs e)
        {
        // The button sits inside a field template, so its DataContext is the field; the whole
        // chosen file becomes that field's bytes.
        IField field = ((FrameworkElement)sender).DataContext as IField;
        if(field == null) return;
        OpenFileDialog dlg = FileIO.OpenFileDialog(false, DefaultExtension, FileTypes);
        DialogResult result = dlg.ShowDialog();
        if(result != System.Windows.Forms.DialogResult.OK) return;
        string path = dlg.FileName;
        byte[] data = FileIO.Read(path);
        field.Data = data;
        Refresh();
        }
        private void BtnEditorFix_Click(object sender, RoutedEventArgs e)
        {
        // The IsBusy check avoids the InvalidOperationException that RunWorkerAsync throws on a
        // busy worker. AutoFix runs on the UI thread, then the file is tested again so the results
        // match the fixed data.
        if(_bgwEditorProcesser.IsBusy) return;
        _loadedBIR.AutoFix();
        icBiometricDataBlock.Items.Refresh();
        _bgwEditorProcesser.RunWorkerAsync();
        }
        private void BtnEditorBuild_Click(object sender, RoutedEventArgs e)
        {
        // Builds a BIR from a template instead of a file; Load is skipped, so the path, size and
        // field-count boxes are not filled.
        _loadedBIR = new BIR();
        Controller.Setup(_loadedBIR);
        _loadedBIR.GetTemplate();
        SetupLoadedFile();
        PostLoad();
        }
        private void BtnEditorFix_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        UI.DimElement(btnEditorFix);
        }
        private void BtnEditorOpen_Click(object sender, RoutedEventArgs e)
        {
        // Can't open a file if we have no patrons to test with.
        if(!AnyFormatSelected())
        {
            UI.WarnUser("Unable to Parse", "There are no Testing Modules Selected. Please select one in the Option window.");
            ChangeTab(2);
        }
        else btnEditorOpen.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new EditorOpener(EditorOpenDialog));
        }
        private void BtnEditorSave_Click(object sender, RoutedEventArgs e)
        {
        SaveEntireFile();
        SetStatusMessage("File Saved");
        }
        private void BtnEditorTest_Click(object sender, RoutedEventArgs e)
        {
        if(_bgwEditorProcesser.IsBusy) return;
        _bgwEditorProcesser.RunWorkerAsync();
        }
        private void BtnEditSaveFieldData_Click(object sender, RoutedEventArgs e)
        {
        IField field = ((FrameworkElement)sender).DataContext as IField;
        if(field == null) return;
        SaveFileDialog dlg = FileIO.SaveFileDialog(DefaultExtension, FileTypes);
        dlg.ShowDialog();
        // An empty FileName means the dialog was cancelled; its return value is not checked.
        if(dlg.FileName == "") return;
        // FileMode.Create replaces an existing file of the same name.
        FileStream fs = new FileStream(dlg.FileName, FileMode.Create);
        fs.Write(field.Data, 0, field.Data.Length);
        fs.Close();
        }
        private void ClearEditor()
        {
        ClearEditorMetaData();
        // The empty BIR keeps Refresh and later handlers able to read _loadedBIR, so NoFileLoaded
        // stays false after this.
        _loadedBIR = new BIR();
        UI.MakeInvisible(expSBH);
        UI.MakeInvisible(expBDB_RecordLevel);
        UI.MakeInvisible(expBDB_GeneralHeader);
        UI.MakeInvisible(expSB);
        // ItemsSource is set to null first, because Items.Clear throws while ItemsSource is in
        // use.
        icRepresentations.ItemsSource = null;
        icRepresentations.Items.Clear();
        ResetStatusMessage();
        Refresh();
        }
        private void ClearEditorMetaData()
        {
        txtPath.Text = string.Empty;
        txtSize.Text = string.Empty;
        txtFieldCount.Text = string.Empty;
        }
        private void Do_SBH_Work()
        {
        // Each of these methods skips a block the BIR does not carry.
        if(_loadedBIR.SBH == null) return;
        SetResultImageAndMakeVisible(imgSBH, _loadedBIR.SBH.OverallResult);
        }
        private void Do_BDB_Work()
        {
        if(_loadedBIR.BDB == null) return;
        SetResultImageAndMakeVisible(imgRecordResult, _loadedBIR.BDB.OverallResult);
        // BDB shows two result images: one for the record level and one for the general header.
        SetResultImageAndMakeVisible(imgGeneralHeaderResult, _loadedBIR.BDB.GeneralHeader.OverallResult);
        icBDB_GeneralHeader_Results.ItemsSource = _loadedBIR.BDB.GeneralHeader.Results;
        }
        private void Do_SB_Work()
        {
        if(_loadedBIR.SB == null) return;
        SetResultImageAndMakeVisible(imgSB, _loadedBIR.SB.OverallResult);
        icSBResults.ItemsSource = _loadedBIR.SB.Results;
        }
        private void EditorLoad()
        {
        // Nothing is shown unless a BIR exists: PreLoad hides the expanders, Load fills the
        // metadata and bindings, PostLoad shows and enables them.
        if(NoFileLoaded) return;
        PreLoad();
        Load();
        PostLoad();
        }
        private void ParseBIR(string path, byte[] data)
        {
        _loadedBIR = new BIR {FileUnderTestPath = path};
        // Controller.Setup is called between creating the BIR and parsing, the same order
        // BtnEditorBuild_Click uses before GetTemplate.
        Controller.Setup(_loadedBIR);
        _loadedBIR.Parse(data);
        }
        private void EditorOpenDialog()
        {
        OpenFileDialog dlg = FileIO.OpenFileDialog(false, DefaultExtension, FileTypes);
        DialogResult result = dlg.ShowDialog();
        if(result != System.Windows.Forms.DialogResult.OK) return;
        string path = dlg.FileName;
        byte[] data = FileIO.Read(path);
        ParseBIR(path, data);
        EditorLoad();
        }
        private void InitializeEditor()
        {
        // Unlike the batch worker, no progress is reported here.
        _bgwEditorProcesser.WorkerSupportsCancellation = true;
        _bgwEditorProcesser.DoWork += BgwEditorProcesser_DoWork;
        _bgwEditorProcesser.RunWorkerCompleted += BgwEditorProcesser_RunWorkerCompleted;
        }
        private void SetupLoadedFile()
        {
        // Only present blocks are bound; an absent block keeps its old DataContext, but PostLoad
        // disables its expander.
        if(_loadedBIR.SBH != null)
        {
            icStandardBiometricHeader.DataContext = _loadedBIR.SBH;
        }
        if(_loadedBIR.BDB != null)
        {
            expBDB_RecordLevel.DataContext = _loadedBIR.BDB;
            expBDB_GeneralHeader.DataContext = _loadedBIR.BDB.GeneralHeader;
            icRepresentations.ItemsSource = _loadedBIR.BDB.Representations;
        }
        }
        private void Load()
        {
        txtPath.Text = _loadedBIR.FileUnderTestPath;
        txtSize.Text = $@"{_loadedBIR.Size} bytes";
        // Invariant culture keeps the count free of locale-specific formatting.
        txtFieldCount.Text = _loadedBIR.GetAllFields.Count.ToString(CultureInfo.InvariantCulture);
        SetupLoadedFile();
        }
        private void PostLoad()
        {
        // Result images from the previous test are hidden, and each expander is enabled only if
        // its block exists.
        UI.MakeInvisible(imgSBH);
        UI.MakeVisible(expSBH);
        UI.MakeInvisible(imgRecordResult);
        UI.MakeInvisible(imgGeneralHeaderResult);
        UI.MakeVisible(expBDB_RecordLevel);
        UI.MakeVisible(expBDB_GeneralHeader);
        UI.MakeInvisible(imgSB);
        UI.MakeVisible(expSB);

        if(_loadedBIR.SBH != null) UI.EnableElement(expSBH);
        else UI.DisableElement(expSBH);

        if(_loadedBIR.BDB != null)
        {
            UI.EnableElement(expBDB_RecordLevel);
            UI.EnableElement(expBDB_GeneralHeader);
        }
        else
        {
            UI.DisableElement(expBDB_RecordLevel);
            UI.DisableElement(expBDB_GeneralHeader);
        }
        if(_loadedBIR.SB != null) UI.EnableElement(expSB);
        else UI.DisableElement(expSB);
        UI.EnableElement(btnEditorTest);
        UI.EnableElement(btnEditorFix);
        SetStatusMessage("Ready To Test");
        Refresh();
        }
        private void PreLoad()
        {
        ClearEditorMetaData();
        UI.MakeInvisible(expSBH);
        UI.MakeInvisible(expBDB_RecordLevel);
        UI.MakeInvisible(expBDB_GeneralHeader);
        UI.MakeInvisible(expSB);
        }
        private void Refresh()
        {
        // Items.Refresh makes the bound lists read their data again; the expanders are collapsed
        // so the layout starts closed.
        if(_loadedBIR.SBH != null)
        {
            icSBHResults.Items.Refresh();
            icSBH_Fields.Items.Refresh();
            expSBH.IsExpanded = false;
        }

        if(_loadedBIR.BDB != null)
        {
            icBiometricDataBlock.Items.Refresh();
            expBDB_RecordLevel.IsExpanded = false;
            expBDB_GeneralHeader.IsExpanded = false;
            icBDB_GeneralHeader_Fields.Items.Refresh();
            icBDB_GeneralHeader_Results.Items.Refresh();
            icBDB_RecordResults.Items.Refresh();
            icRepresentations.Items.Refresh();
        }
        }
        private void ResetStatusMessage()
        {
        lblEditorStatus.Content = string.Empty;
        lblEditorStatus.Foreground = new SolidColorBrush(Colors.Black);
        lblEditorStatus.Background = new SolidColorBrush(Colors.Transparent);
        }
        /// <summary>
        /// The saved file is the data of every field concatenated in GetAllFields order. For
        /// example, fields of 4, 2 and 10 bytes give a 16-byte file; a field with no data adds nothing.
        /// </summary>
        private void SaveEntireFile()
        {
        // The file is written before the dialog result is known; afterward the path box shows
        // where it was saved.
        if(_loadedBIR == null) return;
        List<Field> allFields = _loadedBIR.GetAllFields;
        List<byte> dataList = new List<byte>();
        foreach(Field field in allFields) if(field.Data != null) dataList.AddRange(field.Data);
        byte[] data = dataList.ToArray();
        SaveFileDialog dlg = FileIO.SaveFileDialog(DefaultExtension, FileTypes);
        dlg.ShowDialog();
        if(dlg.FileName == "") return;
        FileStream fs = new FileStream(dlg.FileName, FileMode.Create);
        fs.Write(data, 0, data.Length);
        fs.Close();
        txtPath.Text = dlg.FileName;
        }
        private static void SetResultImageAndMakeVisible(System.Windows.Controls.Image image, eOverallResult overallResult)
        {
        // Only Pass gets the pass image; every other result shows the fail image.
        string imageToUse = overallResult == eOverallResult.Pass ? PassImage : FailImage;
        image.Source = (ImageSource)new ImageSourceConverter().ConvertFromString(imageToUse);
        UI.MakeVisible(image);
        }
        private void SetStatusMessage(string value)
        {
        lblEditorStatus.Content = $"Status: {value}";
        lblEditorStatus.Foreground = new SolidColorBrush(Colors.Black);
        lblEditorStatus.Background = new SolidColorBrush(Colors.Transparent);
        }
        private void SetStatusToResults()
        {
        lblEditorStatus.Content = $"Overall Results: {_loadedBIR.OverallResult}";
        lblEditorStatus.Foreground = new SolidColorBrush(Colors.White);
        // Red only for Fail; any other result shows green.
        lblEditorStatus.Background = _loadedBIR.OverallResult == eOverallResult.Fail
            ? new SolidColorBrush(Colors.Red)
            : new SolidColorBrush(Colors.Green);
        }
        private void TxtData_LostFocus(object sender, RoutedEventArgs e)
        {
        // Editing a field's text can change the total length, so the size is read again when the
        // box loses focus.
        txtSize.Text = $@"{_loadedBIR.Size} bytes";
        }

        #endregion
        #region Read/Write Text

        /// <summary>
        /// Folder created under OutputDirectoryPath to hold all output.
        /// </summary>
        private const string Beta3OutputFolder = "BioCTS 2012 For ISO IEC Output";

        private const string DefaultExtension = ".bin";

        private const string FailImage = "pack://application:,,,/BioCTS_ISO_IEC;component/Images/fail.png";

        /// <summary>
        /// Filter format: pairs of a display label and a pattern, separated by "|".
        /// </summary>
        private const string FileTypes = "Binary Files (*.bin)|*.bin|All Files (*.*)|*.*";

        private const string PassImage = "pack://application:,,,/BioCTS_ISO_IEC;component/Images/pass.png";

        /// <summary>
        /// Static: path mapped to report text, shared by every instance and emptied at the start of
        /// each batch.
        /// </summary>
        private static readonly Hashtable Results = new Hashtable();

        private DateTime _finish;

        private DateTime _start;

        /// <summary>
        /// Set once per batch run and used again by BatchPostTest to open that run's folder.
        /// </summary>
        private string _currentTimeStamp;

        /// <summary>
        /// The BIR shown in the editor; null until a file is opened or built.
        /// </summary>
        private BIR _loadedBIR;
        /// <summary>
        /// Returns the user selected output path if it still exists, otherwise returns the path to the desktop.
        /// </summary>
        public static string OutputDirectoryPath
        {
        get
        {
            string outputPath = Settings.Default.OutputPath;
            // Incase the folder the user set, was deleted afterwords:
            // Return the output path IF it still exists.
            // Otherwise return the user's Desktop folder.
            return Directory.Exists(outputPath) ? outputPath : Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }
        set
        {
            // Same fallback as the getter; Save writes the setting at once, as the other setters
            // below do.
            Settings.Default.OutputPath = Directory.Exists(value) ? value : Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            Settings.Default.Save();
        }
        }
        public static bool CreateTextOutput
        {
        get
        {
            return Settings.Default.CreateTextOutput;
        }
        set
        {
            Settings.Default.CreateTextOutput = value;
            Settings.Default.Save();
        }
        }
        public static bool CreateXmlOutput
        {
        get
        {
            return Settings.Default.CreateXmlOutput;
        }
        set
        {
            Settings.Default.CreateXmlOutput = value;
            Settings.Default.Save();
        }
        }
        /// <summary>
        /// The folder name is appended to the chosen path, for example the Desktop, and each run
        /// adds its own timestamp folder below it.
        /// </summary>
        private static string CombinedOutputDir => Path.Combine(OutputDirectoryPath, Beta3OutputFolder);
        public static bool DisplayFolderAfterTest
        {
        get
        {
            return Settings.Default.DisplayFolderAfterTest;
        }
        set
        {
            Settings.Default.DisplayFolderAfterTest = value;
            Settings.Default.Save();
        }
        }

        #endregion
    }
}
