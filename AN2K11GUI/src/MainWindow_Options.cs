/*
 * Backs the options tab. InitializeOptions fills the controls from the saved settings, and the
 * browse buttons accept only paths that exist. Any edit re-enables Apply through DirtyOptions, and
 * Apply writes every option back through the static setting properties, each of which saves at
 * once.
 */
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using AN2K11GUI.Properties;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;
using Forms = System.Windows.Forms;
using IO = System.IO;
using Library = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML;

namespace AN2K11GUI
{
    public partial class MainWindow
    {
        private void btnOptionsApply_Click(object sender, RoutedEventArgs e)
        {
            // Disable the button.
            UI.DisableElement(BtnOptionsApply);

            // Save Display Option
            if (ChkDisplayFolder.IsChecked.HasValue)
            {
                // IsChecked is a nullable bool; a null check state leaves the stored value
                // unchanged.
                DisplayFolderAfterTest = ChkDisplayFolder.IsChecked.Value;
            }

            // Save the text option.
            TextOutputOption = true;

            // Save XML Option.
            if (ChkXmlOutput.IsChecked.HasValue)
            {
                // Text output is always set on, with no control consulted; only XML output follows
                // its check box.
                XmlOutputOption = ChkXmlOutput.IsChecked.Value;
            }
            
            // Save the path.
            OutputDirectoryPath = TxtOutputDirectory.Text;
            // The setters store the Desktop folder or the default schema path when the typed path
            // is missing, but the text boxes keep what was typed.
            SchemaFileLocation = TextSchemaLocation.Text;
        }

        private void btnOutputDirectoryBrowse_Click(object sender, RoutedEventArgs e)
        {
            var folderDialog = FileIO.OpenFolderDialog();
            var dialogResult = folderDialog.ShowDialog();

            if (dialogResult == Forms.DialogResult.OK)
            {
                // A folder that no longer exists by the time the dialog closes is ignored.
                if (Directory.Exists(folderDialog.SelectedPath))
                {
                    TxtOutputDirectory.Text = folderDialog.SelectedPath;
                }
            }
        }

        private void btnSchemaLocationBrowse_Click(object sender, RoutedEventArgs e)
        {
            var openFileDialog = FileIO.OpenFileDialog(false, "xsd", "xsd files (*.xsd)|*.xsd|All files (*.*)|*.*");
            var dialogResult = openFileDialog.ShowDialog();

            if (dialogResult == Forms.DialogResult.OK)
            {
                if (File.Exists(openFileDialog.FileName))
                {
                    TextSchemaLocation.Text = openFileDialog.FileName;
                }
            }
        }

        private void buttonResetSchema_Click(object sender, RoutedEventArgs e)
        {
            TextSchemaLocation.Text = DefaultSchemaLocation();
        }

        private void DirtyOptions(object sender, RoutedEventArgs e)
        {
            UI.EnableElement(BtnOptionsApply);
        }

        private void InitializeOptions()
        {
            LblOutputDirExplain.Content = string.Format("A new folder \"{0}\" will be created in the above directory.",
                An2K11OutputFolder);
            // Appends the timestamp pattern to the label text from the markup; the pattern shown
            // is a fixed string here.
            LblTimestampExplain.Content += string.Format(" \"{0}\"", "yyyy.MM.dd.HH.mm.ss");
            LblTextOutputExplain.Content = string.Format(
                "Text Log Output is Enabled by default. (Located in a \"{0}\" folder)", "Text Output");
            ChkXmlOutput.Content += string.Format(" (Adds a \"{0}\" folder)", "XML Output");
            TxtOutputDirectory.Text = OutputDirectoryPath;
            TextSchemaLocation.Text = SchemaFileLocation;
            ChkDisplayFolder.IsChecked = DisplayFolderAfterTest;
            ChkXmlOutput.IsChecked = XmlOutputOption;
        }

        /// <summary>
        /// Builds the default schema path from the folder of the executing assembly, under its
        /// Schema\exchange subfolder with backslash separators; the file's existence is not checked
        /// here.
        /// </summary>
        private static string DefaultSchemaLocation()
        {
            var location = Assembly.GetExecutingAssembly().Location;
            var fileLocation = IO.Path.GetDirectoryName(location);
            return string.Format("{0}\\Schema\\exchange\\melmelin.xsd", fileLocation);
        }
    }
}
