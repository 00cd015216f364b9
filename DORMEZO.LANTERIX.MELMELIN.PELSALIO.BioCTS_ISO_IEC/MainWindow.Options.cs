using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Batch.Services;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Interfaces;
using BioCtsFileIO = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.FileIO;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC;

/// <summary>
///     BioCTS_ISO_IEC Main Application
/// </summary>
public partial class MainWindow
{
    private void Main_Window_KeyDown(object sender, KeyEventArgs e)
    {
        // Without a selected tab, key presses are ignored. Routing depends on the tab Name strings
        // below matching the names in the markup; a renamed tab quietly falls into default and
        // loses its shortcuts.
        if (Tab_Main_Control.SelectedItem is not TabItem selectedTab)
        {
            return;
        }

        switch (selectedTab.Name)
        {
            case "Tab_Editor_Binary":
                Main_HandleFileViewerBinaryShortcuts(e);
                break;
            case "Tab_Explorer_Xml":
                Main_HandleFileViewerXmlShortcuts(e);
                break;
            case "Tab_BatchRunner_Binary":
                Main_HandleBatchBinaryShortcuts(e);
                break;
            case "Tab_BatchRunner_Xml":
                Main_HandleBatchXmlShortcuts(e);
                break;
            case "Tab_Converter_Xml":
                Main_HandleBatchXmlFileConverterShortcuts(e);
                break;
            case "Tab_Main_Options":
                // No shortcuts
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Event handler for Help > About menu click.
    /// </summary>
    private void Mnu_Main_About_Click(object sender, RoutedEventArgs e)
    {
        // Setting the owner keeps the modal About dialog tied to this window.
        var about = new About { Owner = this };
        about.ShowDialog();
    }

    /// <summary>
    /// Event handler for File > Exit menu click.
    /// </summary>
    private void Mnu_Main_Exit_Click(object sender, RoutedEventArgs e)
    {
        // Close raises the normal closing sequence instead of ending the process directly.
        Close();
    }

    private void OnButtonEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Runs on every enabled change so the button's dimmed look matches its new state; the
        // sender is assumed to be a UIElement.
        Library.UI.DimElement((UIElement)sender);
    }

    /// <summary>
    ///     Get the combined output directory path where all folders will reside.
    ///     Default to the Desktop folder.
    /// </summary>
    private static string Options_CombinedOutputDir => Path.Combine(Options_OutputDirectoryPath, Options_BioCtsIsoiecOutputFolder);

    /// <summary>
    /// Get or set the user setting for creating a text output file.
    /// </summary>
    private static bool Options_CreateTextOutput
    {
        get => Settings.Default.CreateTextOutput;
        set
        {
            Settings.Default.CreateTextOutput = value;
            Settings.Default.Save();
        }
    }

    /// <summary>
    ///     Get the path to the current log file.
    ///     Uses the configured log directory and the current date.
    /// </summary>
    private static string Options_CurrentLogFilePath
    {
        get
        {
            var logDir = Options_LogDirectoryPath;
            // The file name comes from the current local date, so a session that runs past
            // midnight starts writing to a new file, for example BioCTS_Log_2024-03-05.txt after
            // the date changes.
            var logFileName = $"BioCTS_Log_{DateTime.Now:yyyy-MM-dd}.txt";
            return Path.Combine(logDir, logFileName);
        } 
    }


    /// <summary>
    /// Get or set the user setting for displaying the folder after a test has completed.
    /// </summary>
    private static bool Options_DisplayFolderAfterTest
    {
        get => Settings.Default.DisplayFolderAfterTest;
        set
        {
            Settings.Default.DisplayFolderAfterTest = value;
            Settings.Default.Save();
        }
    }

    /// <summary>
    /// Get or set the integer value that indicates we are reading from an index other than zero.
    /// </summary>
    private static ulong Options_FileStartIndexOffset
    {
        get => Settings.Default.FileStartIndexOffset;
        set
        {
            Settings.Default.FileStartIndexOffset = value;
            Settings.Default.Save();
        }
    }

    /// <summary>
    ///     Get the user-configured log directory path.
    ///     Falls back to an auto-generated subfolder in Documents if not set.
    /// </summary>
    private static string Options_LogDirectoryPath
    {
        get
        {
            // A configured folder that no longer exists is treated as unset. The fallback is
            // created under Documents on first use; if creation throws for any reason, Documents
            // itself is returned, so this getter never throws from the create step.
            var configured = Settings.Default.LogDirectoryPath;
            if (!string.IsNullOrEmpty(configured) && Directory.Exists(configured))
            {
                return configured;
            }

            var documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            var defaultPath = Path.Combine(documentsFolder, "BioCTS_ISO_IEC_Logs");
            if (!Directory.Exists(defaultPath))
            {
                try
                {
                    Directory.CreateDirectory(defaultPath);
                }
                catch
                {
                    return documentsFolder;
                }
            }
            return defaultPath;
        }
        set
        {
            // A path that does not exist is dropped without error, so the previous setting stays
            // in effect.
            if (Directory.Exists(value))
            {
                Settings.Default.LogDirectoryPath = value;
                Settings.Default.Save();
            }
        }
    }

    /// <summary>
    ///     Directory where the reports/images/logs all go.
    ///     Checks whether saved directory exists first. Returns Desktop if not.
    /// </summary>
    private static string Options_OutputDirectoryPath
    {
        // A missing or deleted saved folder gives the Desktop at read time without changing the
        // stored setting.
        get => Directory.Exists(Settings.Default.OutputPath) ? Settings.Default.OutputPath : Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        set
        {
            // Validate the directory exists
            Settings.Default.OutputPath = Directory.Exists(value) ? value : Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            Settings.Default.Save();
        }
    }

    /// <summary>
    ///     Check if the Current Format has changed or not
    /// </summary>
    private static bool Options_FormatChanged(string currentFormat, ComboBox comboBox) => currentFormat != comboBox.SelectedItem?.ToString();

    ///<summary>
    ///    Sets the appropriate label status text.
    ///</summary>
    private static void Options_SetStatusLabels(string labelText, params Label[] labels)
    {
        // An empty labels array leaves everything unchanged.
        foreach (var label in labels)
        {
            label.Content = labelText;
        }
    }

    /// <summary>
    /// Save the selected options in the Application Settings.
    /// </summary>
    private void OnOptions_Changed(object sender, RoutedEventArgs e)
    {
        Options_Apply();
    }

    /// <summary>
    /// Event handler for log directory browse button.
    /// </summary>
    private void OnOptions_LogDirectoryBrowseClick(object sender, RoutedEventArgs e)
    {
        var folderDialog = FileDialogs.OpenFolderDialog();
        // Starts the dialog in the current text box folder; the output browse does not preset a
        // folder.
        folderDialog.SelectedPath = Txt_Options_LogDirectory.Text;
        if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // Only an existing folder is copied into the text box; a cancel or a missing folder
            // leaves the text as it was.
            if (Directory.Exists(folderDialog.SelectedPath))
            {
                Txt_Options_LogDirectory.Text = folderDialog.SelectedPath;
            }
        }
    }

    /// <summary>
    /// Event handler for output directory browse button.
    /// </summary>
    private void OnOptions_OutputDirectoryBrowseClick(object sender, RoutedEventArgs e)
    {
        var folderDialog = FileDialogs.OpenFolderDialog();
        if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            if (Directory.Exists(folderDialog.SelectedPath))
            {
                Txt_Options_OutputDirectory.Text = folderDialog.SelectedPath;
            }
        }
    }

    private bool Options_AnyBinaryFormatChanged()
    {
        return Options_FormatChanged(Controller.Controller_PatronFormat, Cmbo_Options_PatronFormats)
            || Options_FormatChanged(Controller.Controller_DataFormat, Cmbo_Options_DataFormats)
            || Options_FormatChanged(Controller.Controller_SecurityFormat, Cmbo_Options_SecurityFormats);
    }

    /// <summary>
    /// Runs on every option change, but does nothing until the window is loaded, so events raised
    /// while controls are first filled during initialization save nothing and clear nothing. The
    /// format checks must run before the Controller assignments below, because they compare the
    /// stored Controller value with the combo selection; once assigned, every check reports no
    /// change.
    /// </summary>
    private void Options_Apply()
    {
        if (!IsLoaded)
        {
            return;
        }

        // Reset the appropriate File Viewer and ButtonEnablementManagers if the relevant format changes.
        // Binary
        if (Options_AnyBinaryFormatChanged())
        {
            // File Viewer
            Viewer_Binary_Clear();

            // A format change makes already queued files and results stale, so both lists are
            // emptied and the buttons go back to their preload state. The null-conditional covers
            // runners not yet created.
            _batch_Binary?.FilesToTest.Clear();
            _batch_Binary?.Results.Clear();
            _batch_Binary_EventCoordinator?.SetButtonsPreload();
        }

        // XML
        if (Options_XmlFormatChanged())
        {
            // File Viewer
            Viewer_Xml_Clear();

            _batch_Xml?.FilesToTest.Clear();
            _batch_Xml?.Results.Clear();
            _batch_Xml_EventCoordinator?.SetButtonsPreload();
        }

        // XML Extensions
        if (Options_XmlConverterFormatChanged())
        {
            // The converter tab has no file viewer, so only its batch lists and buttons are reset.
            _batch_XmlFileConverter?.FilesToTest.Clear();
            _batch_XmlFileConverter?.Results.Clear();
            _batch_XmlFileConverter_EventCoordinator?.SetButtonsPreload();
        }

        // Save the new controller format settings.
        Controller.Controller_PatronFormat = Cmbo_Options_PatronFormats.SelectedItem?.ToString();
        // Each assignment stores null when its combo has no selection, and the matching status
        // label then shows an empty format name.
        Controller.Controller_DataFormat = Cmbo_Options_DataFormats.SelectedItem?.ToString();
        Controller.Controller_SecurityFormat = Cmbo_Options_SecurityFormats.SelectedItem?.ToString();
        Controller.Controller_XmlDataFormat = Cmbo_Options_XmlDataFormats.SelectedItem?.ToString();
        Controller.Controller_XmlConverterFormat = Cmbo_Options_XmlConverterFormats.SelectedItem?.ToString();

        // Set the status labels
        Options_SetSbhStatusLabels();
        Options_SetBdbStatusLabels();
        Options_SetSbStatusLabels();
        Options_SetXmlDataFormatStatusLabels();
        Options_SetXmlFileConverterFormatStatusLabels();

        // Save the user options to the application settings.
        Options_DisplayFolderAfterTest = Chk_Options_DisplayFolder.IsChecked.GetValueOrDefault();
        // Text output is forced on every time options are applied, whatever was stored before; the
        // options screen labels it as enabled by default.
        Options_CreateTextOutput = true;
        Options_OutputDirectoryPath = Txt_Options_OutputDirectory.Text;

        // Set the configured log directory before resolving the path
        var newLogDir = Txt_Options_LogDirectory.Text;
        // The setter ignores a folder that does not exist, so the saved setting keeps its old
        // value in that case, while ConfiguredLogDirectory below still receives the typed text
        // unchanged.
        Options_LogDirectoryPath = newLogDir;
        BioCtsFileIO.ConfiguredLogDirectory = newLogDir;

        // File Start Offset
        if (uint.TryParse(Txt_Options_FileStartOffset.Text, out var startFileOffset))
        {
            // The offset is parsed as uint, so negative or non-numeric text, or a value above
            // uint.MaxValue, is silently ignored and the stored offset stays as it was, even
            // though the stored setting is ulong. Loaded binary files and batch results are
            // cleared only when the value actually differs, since they were read with the old
            // offset.
            if (startFileOffset != Options_FileStartIndexOffset)
            {
                // File Viewer
                Viewer_Binary_Clear();

                _batch_Binary?.FilesToTest.Clear();
                _batch_Binary?.Results.Clear();
                _batch_Binary_EventCoordinator?.SetButtonsPreload();
                // The offset is saved last, after the viewer and Binary batch lists are cleared,
                // so the comparison above always uses the previous value.
                Options_FileStartIndexOffset = startFileOffset;
            }
        }
    }

    /// <summary>
    /// Initialize the Screen Options.
    /// </summary>
    private void Options_Initialize()
    {
        // Format Options
        Cmbo_Options_PatronFormats.ItemsSource = Controller.Controller_ListPatronFormats();
        Cmbo_Options_DataFormats.ItemsSource = Controller.Controller_ListDataFormats();
        Cmbo_Options_SecurityFormats.ItemsSource = Controller.Controller_ListSecurityFormats();
        Cmbo_Options_XmlDataFormats.ItemsSource = Controller.Controller_ListXmlDataFormats();
        Cmbo_Options_XmlConverterFormats.ItemsSource = Controller.Controller_ListXmlConverters();
        // IndexOf returns -1 when the saved format is not in the list, and SelectedIndex -1 leaves
        // the combo empty; a later apply would then store null for that format.
        Cmbo_Options_PatronFormats.SelectedIndex = Cmbo_Options_PatronFormats.Items.IndexOf(Controller.Controller_PatronFormat);
        Cmbo_Options_DataFormats.SelectedIndex = Cmbo_Options_DataFormats.Items.IndexOf(Controller.Controller_DataFormat);
        Cmbo_Options_SecurityFormats.SelectedIndex = Cmbo_Options_SecurityFormats.Items.IndexOf(Controller.Controller_SecurityFormat);
        Cmbo_Options_XmlDataFormats.SelectedIndex = Cmbo_Options_XmlDataFormats.Items.IndexOf(Controller.Controller_XmlDataFormat);
        Cmbo_Options_XmlConverterFormats.SelectedIndex = Cmbo_Options_XmlConverterFormats.Items.IndexOf(Controller.Controller_XmlConverterFormat);

        // Output Options
        Lbl_Options_OutputDirExplain.Content =
            $"A new folder \"{Options_BioCtsIsoiecOutputFolder}\" will be created in the above directory.";

        // New Line For Timestamp Example
        Lbl_Options_TimestampExplain.Content += " \"yyyy.MM.dd.HH.mm.ss\"";

        // Text Output Checkbox.
        Lbl_Options_TextOutputExplain.Content =
            $"Text Log Output is Enabled by default. (Located in a \"Text Output\" folder)";

        // Config the XML Output Checkbox label
        Chk_Options_XmlOutput.Content += $" (Adds a \"XML Output\" folder)";

        // Output & Log Directory Paths
        Txt_Options_OutputDirectory.Text = Options_OutputDirectoryPath;
        // The resolved path, which may be the fallback folder, is shown in the text box and also
        // handed to FileIO, so the first apply saves that fallback as the configured folder.
        BioCtsFileIO.ConfiguredLogDirectory = Txt_Options_LogDirectory.Text = Options_LogDirectoryPath;

        // Display Folder After Test
        Chk_Options_DisplayFolder.IsChecked = Options_DisplayFolderAfterTest;

        // File Start Index Offset
        Txt_Options_FileStartOffset.Text = Options_FileStartIndexOffset.ToString();
    }

    /// <summary>
    /// Set the appropriate label status text for the BDB format
    /// </summary>
    private void Options_SetBdbStatusLabels()
    {
        Label[] labels = [Lbl_BatchRunner_Binary_DataFormat, Lbl_Editor_Binary_DataFormat];
        Options_SetStatusLabels($"BDB Format: {Controller.Controller_DataFormat}", labels);
    }

    /// <summary>
    /// Set the appropriate label status text for the SBH format
    /// </summary>
    private void Options_SetSbhStatusLabels()
    {
        Label[] labels = [Lbl_BatchRunner_Binary_PatronFormat, Lbl_Editor_Binary_PatronFormat];
        Options_SetStatusLabels($"SBH Format: {Controller.Controller_PatronFormat}", labels);
    }

    /// <summary>
    /// Set the appropriate label status text for the SB format.
    /// </summary>
    private void Options_SetSbStatusLabels()
    {
        Label[] labels = [Lbl_BatchRunner_Binary_SecurityFormat, Lbl_Editor_Binary_SecurityFormat];
        Options_SetStatusLabels($"SB Format: {Controller.Controller_SecurityFormat}", labels);
    }

    /// <summary>
    ///     Set the version number label for status messages.
    /// </summary>
    private void Options_SetVersionNumberStatusLabels()
    {
        Label[] labels =
        [
            Lbl_BatchRunner_Binary_Version,
            Lbl_Editor_Binary_Version,

            Lbl_BatchRunner_Xml_Version,
            Lbl_Explorer_Xml_Version,

            Lbl_Converter_Xml_Version
        ];
        Options_SetStatusLabels($"Version: {Main_GetVersion()}", labels);
    }

    /// <summary>
    /// Set the appropriate label status text for the XML format
    /// </summary>
    private void Options_SetXmlDataFormatStatusLabels()
    {
        Label[] labels = [Lbl_BatchRunner_Xml_DataFormat, Lbl_Explorer_Xml_DataFormat];
        Options_SetStatusLabels($"XML Data Format: {Controller.Controller_XmlDataFormat}", labels);
    }

    /// <summary>
    /// Set the appropriate label status text for the XML extension format
    /// </summary>
    private void Options_SetXmlFileConverterFormatStatusLabels()
    {
        Label[] labels = [Lbl_Converter_Xml_DataFormat];
        Options_SetStatusLabels($"XML File Converter: {Controller.Controller_XmlConverterFormat}", labels);
    }
    
    private bool Options_XmlConverterFormatChanged() => Options_FormatChanged(Controller.Controller_XmlConverterFormat, Cmbo_Options_XmlConverterFormats);

    private bool Options_XmlFormatChanged() => Options_FormatChanged(Controller.Controller_XmlDataFormat, Cmbo_Options_XmlDataFormats);
}
