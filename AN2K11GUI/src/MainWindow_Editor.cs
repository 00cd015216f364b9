/*
 * Runs the single-file editor tab. A file opened here, or double-clicked in the traditional batch
 * grid, becomes _loadedFile; its records are bound to the editor controls, and a background worker
 * tests it. On completion the transaction panel, the result image and the colored status label are
 * updated, and Test and Save are enabled again. Loading a new file is refused while the worker is
 * busy, because the worker tests whatever _loadedFile holds.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using Forms = System.Windows.Forms;
using IO = System.IO;
using Library = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11;

namespace AN2K11GUI
{
    public partial class MainWindow
    {
        /// <summary>
        /// InitializeEditor enables only cancellation; this worker reports no progress.
        /// </summary>
        private readonly BackgroundWorker _bgwEditorProcesser = new BackgroundWorker();

        /// <summary>
        /// Runs on the worker thread; any exception comes back as e.Error in the completion
        /// handler.
        /// </summary>
        private void bgwEditorProcesser_DoWork(object sender, DoWorkEventArgs e)
        {
            _loadedFile.Test();
        }

        /// <summary>
        /// On failure only the buttons are re-enabled. On success the transaction panel is shown,
        /// the bound lists are refreshed so test results appear, and EditorPostTest updates the
        /// image and label.
        /// </summary>
        private void bgwEditorProcesser_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                UI.AlertUser("Testing Failed", e.Error.Message);
                UI.EnableElement(BtnEditorTest);
                UI.EnableElement(BtnEditorSave);
                return;
            }

            ExpTransaction.Visibility = Visibility.Visible;
            EditorRefresh();
            EditorPostTest();
        }

        private void btnEditorOpen_Click(object sender, RoutedEventArgs e)
        {
            EditorOpenDialog();
        }

        private void btnEditorSave_Click(object sender, RoutedEventArgs e)
        {
            if (EditorSaveDialog())
            {
                UI.AlertUser("Save Complete", "Save Complete");
            }
        }

        private void btnEditorSave_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnEditorSave);
        }

        private void btnEditorTest_Click(object sender, RoutedEventArgs e)
        {
            ResetStatusLabel();
            // Both buttons are disabled before the worker starts, so a second click cannot call
            // RunWorkerAsync while it is busy, which BackgroundWorker rejects with an exception.
            UI.DisableElement(BtnEditorTest);
            UI.DisableElement(BtnEditorSave);
            _bgwEditorProcesser.RunWorkerAsync();
        }

        private void btnEditorTest_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UI.DimElement(BtnEditorTest);
        }

        /// <summary>
        /// Binds the loaded file to the panel and record list, then starts its test at once;
        /// nothing happens when no file is loaded.
        /// </summary>
        private void EditorLoad()
        {
            if (_loadedFile == null) return;

            ExpTransaction.DataContext = _loadedFile;
            IcRecords.ItemsSource = _loadedFile.Records;
            TxtPath.Text = _loadedFile.FilePath;
            
            _bgwEditorProcesser.RunWorkerAsync();

            UI.DisableElement(BtnEditorTest);
            UI.DisableElement(BtnEditorSave);
        }

        private void EditorOpenDialog()
        {
            if (_bgwEditorProcesser.IsBusy)
            {
                UI.AlertUser("Testing In Progress", "Please wait for the current test to finish.");
                return;
            }

            var openFileDialog = FileIO.OpenFileDialog(false, DefaultAn2, FileTypesAn2All);
            var showDialog = openFileDialog.ShowDialog();

            if (showDialog != Forms.DialogResult.OK) return;

            var filePath = openFileDialog.FileName;
            var loadedFile = FileIO.Read(filePath);

            // Initialize the AN2K11 class and parse the file.
            _loadedFile = new Library.AN2K11(loadedFile, filePath);
            // Process is used here, while the batch double-click calls only Parse before
            // EditorLoad starts the test.
            _loadedFile.Process();

            EditorLoad();
        }

        private void EditorPostTest()
        {
            setTransactionHeaderImage();
            UpdateStatusLabel();
            UI.AlertUser("Testing Complete", string.Format("Overall Results: {0}", _loadedFile.OverallResult));
            UI.EnableElement(BtnEditorTest);
            UI.EnableElement(BtnEditorSave);
        }

        /// <summary>
        /// Makes both item controls re-read their bound items after test results or item data
        /// change.
        /// </summary>
        private void EditorRefresh()
        {
            IcTransResults.Items.Refresh();
            IcRecords.Items.Refresh();
        }

        /// <summary>
        /// Suggests the loaded file's name and writes the library's output bytes to the chosen
        /// path. Only then are _loadedFile.FilePath and the path box switched to the new path.
        /// Returns false when the dialog is cancelled.
        /// </summary>
        private bool EditorSaveDialog()
        {
            var saveFileDialog = FileIO.SaveFileDialog(DefaultAn2, FileTypesAn2All);
            saveFileDialog.FileName = FileIO.GetFileNameFromPath(_loadedFile.FilePath);

            var showDialog = saveFileDialog.ShowDialog();

            if (showDialog != Forms.DialogResult.OK) return false;

            var filePath = saveFileDialog.FileName;

            // Use the write functionality of the library.
            FileIO.Write(filePath, _loadedFile.Write());

            // Set the new file path and update the GUI.
            _loadedFile.FilePath = filePath;
            TxtPath.Text = _loadedFile.FilePath;

            return true;
        }
        
        private void InitializeEditor()
        {
            _bgwEditorProcesser.WorkerSupportsCancellation = true;
            _bgwEditorProcesser.DoWork += bgwEditorProcesser_DoWork;
            _bgwEditorProcesser.RunWorkerCompleted += bgwEditorProcesser_RunWorkerCompleted;
            SetupStatusLabel();
        }

        private void ResetStatusLabel()
        {
            LblOverallResults.Content = "";
            LblOverallResults.Background = new SolidColorBrush(Colors.Transparent);
        }
        
        private void setTransactionHeaderImage()
        {
            // Uses ResultsOverallResult: Pass selects pass.png and any other value selects
            // fail.png, both loaded from the Images folder through a pack URI.
            var imageSourceUri = "pack://application:,,,/BioCTS_AN2011;component/Images/" +
                                 (_loadedFile.ResultsOverallResult ==
                                  DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eOverallResult.Pass
                                      ? "pass.png"
                                      : "fail.png");

            imgTransResult.Source = (ImageSource)new ImageSourceConverter().ConvertFromString(imageSourceUri);
        }

        private void SetupStatusLabel()
        {
            // Runs during construction, before any file is loaded, so the label starts with a null
            // DataContext.
            LblOverallResults.DataContext = _loadedFile;
        }
        
        private void UpdateStatusLabel()
        {
            LblOverallResults.Content = string.Format("Overall Results: {0}", _loadedFile.OverallResult);
            // Only Fail is shown red; any other result is shown green.
            LblOverallResults.Background = _loadedFile.OverallResult ==
                                           DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eOverallResult.Fail
                                               ? new SolidColorBrush(Colors.Red)
                                               : new SolidColorBrush(Colors.Green);
        }
    }
}
