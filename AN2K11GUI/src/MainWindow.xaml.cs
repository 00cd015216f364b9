/*
 * Hosts the main window's shared pieces. The constructor wires every tab in a fixed order, and the
 * settings-backed properties read the output paths and flags and save them when set. The
 * information-item buttons move one item's data to and from disk. Ctrl+F and the search buttons
 * open one Search dialog, which searches the batch log box of the selected tab; when the tab
 * changes, the open dialog is retargeted and reset. The two static result tables are filled by the
 * batch workers in the other partial files and keyed by file path.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AN2K11GUI.Properties;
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
        /// Timestamp of the most recent batch run from either batch tab. It is passed to every
        /// output write of that run and names the subfolder opened after the run.
        /// </summary>
        private string _timeStamp;
        /// <summary>
        /// The open search dialog, or null until the first search. Selection handlers reset its
        /// LastIndex, and tab changes retarget it.
        /// </summary>
        private Search _search;

        public MainWindow()
        {
            // InitializeComponent must run first, since each later step touches named controls.
            // The two variable steps bind the grids before the worker handlers are attached, and
            // InitializeOptions fills the options tab from the saved settings.
            InitializeComponent();
            InitializeVariables();
            InitializeXmlVariables(); 
            InitializeBatch();
            InitializeBatchXml();
            InitializeEditor();
            InitializeOptions();
            // Attached in code; Window_KeyDown opens the search when Ctrl+F is pressed.
            AddHandler(Keyboard.KeyDownEvent, new KeyEventHandler(Window_KeyDown));
        }

        /// <summary>
        /// Loads a file's contents into the information item bound to the clicked button. Tagged
        /// items are read as text into DataString, unless their parent field is 999. Binary items,
        /// and any item under field 999, get the raw bytes in Data. The type test is an exact
        /// match, so an item of any other type takes neither branch and only the refresh runs.
        /// </summary>
        private void BtnLoadIiData_Click(object sender, RoutedEventArgs e)
        {
            IInformationItem infoItem = ((FrameworkElement)sender).DataContext as IInformationItem;

            if (infoItem == null)
            {
                return;
            }

            var type = infoItem.GetType();

            var tagInfoItemType = typeof(InformationItem);
            var binaryInfoItemType = typeof(BinaryInformationItem);

            Forms.OpenFileDialog openFileDialog;
            Forms.DialogResult dialogResult;
            string dataFile;
            byte[] data;

            // If we are dealing with a Tag or Binary file.
            if (type == tagInfoItemType && infoItem.ParentFieldNumber != 999)
            {
                openFileDialog = FileIO.OpenFileDialog(false, DefaultTxt, FileTypesTxtAll);
                dialogResult = openFileDialog.ShowDialog();

                // Cancelling the dialog returns before anything changes, which also skips the
                // refresh.
                if (dialogResult != Forms.DialogResult.OK) return;

                dataFile = openFileDialog.FileName;
                data = FileIO.Read(dataFile);
                infoItem.DataString = Ascii.ToString(data);
            }

            else if (type == binaryInfoItemType || infoItem.ParentFieldNumber == 999)
            {
                openFileDialog = FileIO.OpenFileDialog(false, DefaultBin, FileTypesBinAll);
                dialogResult = openFileDialog.ShowDialog();

                if (dialogResult != Forms.DialogResult.OK) return;

                dataFile = openFileDialog.FileName;
                data = FileIO.Read(dataFile);
                infoItem.Data = data;
            }

            // Refreshes the editor's bound item lists so the newly loaded data shows.
            EditorRefresh();
        }

        /// <summary>
        /// Writes the clicked item's data to a chosen file, split the same way as the load button.
        /// Tagged items outside field 999 are written as text from DataString; binary items and
        /// field 999 are written as raw bytes from Data.
        /// </summary>
        private void BtnSaveIiData_Click(object sender, RoutedEventArgs e)
        {
            var infoItem = ((FrameworkElement)sender).DataContext as IInformationItem;

            if (infoItem == null)
            {
                return;
            }

            var type = infoItem.GetType();

            var tagInfoItemType = typeof(InformationItem);
            var binaryInfoItemType = typeof(BinaryInformationItem);
            Forms.SaveFileDialog saveFileDialog;

            // If we are dealing with a Tag or Binary file.
            if (type == tagInfoItemType && infoItem.ParentFieldNumber != 999)
            {
                saveFileDialog = FileIO.SaveFileDialog(DefaultTxt, FileTypesTxtAll);
                // The dialog's result is not checked; an empty FileName is what ends the method
                // when nothing was chosen.
                saveFileDialog.ShowDialog();

                if (saveFileDialog.FileName == "")
                {
                    return;
                }

                // The StreamWriter overwrites any existing file, since append is false, and uses
                // its default UTF-8 encoding.
                var file = new StreamWriter(saveFileDialog.FileName, false);
                file.Write(infoItem.DataString);
                file.Close();
            }

            // If we are dealing with a Tag or Binary file.
            else if (type == binaryInfoItemType || infoItem.ParentFieldNumber == 999)
            {
                saveFileDialog = FileIO.SaveFileDialog(DefaultBin, FileTypesBinAll);
                saveFileDialog.ShowDialog();

                if (saveFileDialog.FileName == "")
                {
                    return;
                }                    

                // FileMode.Create truncates an existing file, so the output holds exactly the
                // bytes of infoItem.Data.
                var file = new FileStream(saveFileDialog.FileName, FileMode.Create);
                file.Write(infoItem.Data, 0, infoItem.Data.Length);
                file.Close();
            }
        }

        private void ChangeTab(int index)
        {
            TabControl.SelectedIndex = index;
        }

        private static string GetVersion()
        {
            // Reads the entry assembly's version. InitializeVariables and InitializeXmlVariables
            // append it to the status bar labels of both batch tabs.
            return Assembly.GetEntryAssembly().GetName().Version.ToString();
        }

        private void MnuAbout_Click(object sender, RoutedEventArgs e)
        {
            // Owner keeps the About dialog above this window while ShowDialog blocks until it
            // closes.
            var dlg = new About {Owner = this};
            dlg.ShowDialog();
        }

        private void MnuExit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Batch reports keyed by file path. The Hashtable indexer returns null for a path with no
        /// report yet, and the readers test for that null instead of checking for the key.
        /// </summary>
        private static readonly Hashtable Results = new Hashtable();

        /// <summary>
        /// The same kind of table for the XML batch tab, filled by its own worker.
        /// </summary>
        private static readonly Hashtable XmlResults = new Hashtable();

        private const string DefaultAn2 = "*.an2";
        private const string DefaultBin = "*.bin";
        private const string DefaultTxt = "*.txt";
        private const string DefaultXml = "*.xml";
        private const string FileTypesAn2All = "All Files (*.*)|*.*|AN2 Files (*.an2)|*.an2";
        private const string FileTypesBinAll = "All Files (*.*)|*.*|Binary File (*.bin)|*.bin";
        private const string FileTypesTxtAll = "Text File (*.txt)|*.txt|All Files (*.*)|*.*";

        /// <summary>
        /// Falls back to the Desktop folder, both on read and on write, when the path does not
        /// exist. The batch writers therefore get a folder that existed at the time of the check.
        /// The setter also saves the settings immediately.
        /// </summary>
        public static string OutputDirectoryPath
        {
            get
            {
                var directory = Settings.Default.OutputPath;
                return IO.Directory.Exists(directory) ? directory : Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            set
            {
                Settings.Default.OutputPath = IO.Directory.Exists(value) ? value : Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Same pattern for the schema file. A missing file gives DefaultSchemaLocation, and that
        /// fallback path is not itself checked for existence.
        /// </summary>
        public static string SchemaFileLocation
        {
            get
            {
                var directory = Settings.Default.SchemaFile;
                if (File.Exists(directory))
                {
                    return directory;
                }
                
                return DefaultSchemaLocation();
            }
            set
            {
                Settings.Default.SchemaFile = File.Exists(value) ? value : DefaultSchemaLocation();
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Each flag setter saves the settings at once, so a value survives a restart without a
        /// separate save step.
        /// </summary>
        public static bool TextOutputOption
        {
            get { return Settings.Default.TextOutput; }
            set
            {
                Settings.Default.TextOutput = value;
                Settings.Default.Save();
            }
        }

        public static bool XmlOutputOption
        {
            get { return Settings.Default.XmlOutput; }
            set
            {
                Settings.Default.XmlOutput = value;
                Settings.Default.Save();
            }
        }

        public static bool DisplayFolderAfterTest
        {
            get { return Settings.Default.DisplayFolderAfterTest; }
            set
            {
                Settings.Default.DisplayFolderAfterTest = value;
                Settings.Default.Save();
            }
        }

        private TextBox CurrentTextToSearch
        {
            get { return TabControl.SelectedIndex == 0 ? TxtBatchOutput : TxtBatchXmlOutput; }
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // The bitwise test also accepts Ctrl together with other modifiers, for example
            // Ctrl+Shift+F.
            if (e.Key == Key.F && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                StartSearch();
            }
        }

        private void StartSearch()
        {
            if (!CanSearch())
            {
                return;
            }

            // A new dialog is built on each request and replaces the previous reference in
            // _search. Its TextFound event drives the selection in the log box through
            // Dlg_TextFound.
            _search = new Search(CurrentTextToSearch) { Owner = this };
            _search.TextFound += Dlg_TextFound;
            _search.ShowIfPossible();
        }

        private bool CanSearch()
        {
            // Search opens only on the traditional batch tab (0) or the XML batch tab (2), whose
            // log CurrentTextToSearch gives.
            return TabControl.SelectedIndex == 0 || TabControl.SelectedIndex == 2;
        }

        private void Dlg_TextFound(object sender, EventArgs e)
        {
            // Index and Length describe the dialog's match. The box is focused so the selection is
            // visible, then scrolled to the line that holds the start of the match.
            Search search = (Search)sender;

            CurrentTextToSearch.Select(search.Index, search.Length);
            CurrentTextToSearch.Focus();
            CurrentTextToSearch.ScrollToLine(CurrentTextToSearch.GetLineIndexFromCharacterIndex(search.Index));
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Points an open search at the new tab's log and resets it, so the next find does not
            // continue from an offset in the other box.
            if (_search != null)
            {
                _search.BoxToSearch = CurrentTextToSearch;
                _search.Reset();
            }
        }
    }
}
