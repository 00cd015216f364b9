/*
 * Drives a WPF window that loads one transaction file into an Extractor and offers four extraction
 * modes: by position, by record type, by field number and by offset. Opening a file replaces the
 * extractor, parses the file, binds its records to the list view and resets every mode's controls.
 * Focusing a mode's main text box enables that mode's controls and disables and clears the other
 * modes, so only one mode is armed at a time. Each extract button sends the raw box text to the
 * extractor, writes the extractor's cleaned-up value back into the boxes, then reports completion.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using ListBox = System.Windows.Controls.ListBox;
using MessageBox = System.Windows.MessageBox;
using RadioButton = System.Windows.Controls.RadioButton;
using TextBox = System.Windows.Controls.TextBox;

namespace AN_Extractor
{
    ///     <summary>
    ///     Interaction logic for MainWindow.xaml
    ///     </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Default file name pattern handed to the open-file dialog.
        /// </summary>
        private const string DefaultAn2 = "*.an2";
        /// <summary>
        /// Filter string in the WinForms "label|pattern" pair format: the first pair shows every
        /// file, the second only .an2 files.
        /// </summary>
        private const string FileTypesAn2All = "All Files (*.*)|*.*|AN2 Files (*.an2)|*.an2";
        /// <summary>
        /// Replaced on each successful file open, so every handler works on the most recently
        /// parsed file.
        /// </summary>
        private Extractor _extractor;



        public MainWindow()
        {
            InitializeComponent();



            _extractor = new Extractor();
            // Shows the extractor's default output path until the user picks another folder.
            TxtOutputPath.Text = _extractor.OutputPath;

            // {0} is filled with Environment.NewLine so each sentence starts on its own line.
            TxtSyntax.Text = string.Format(
                @"The following text input fields accept both a single value and multiple values.{0}" +
                @"The input fields strips out all non-numeric text.{0}" +
                @"For Example: ""01, 02 and 03"" and ""1, 2, 3""  and ""1 2 3"" are all the same.", Environment.NewLine);
        }

        private void BtnExtractByFieldNumber_OnClick(object sender, RoutedEventArgs e)
        {

                // DetermineRadioButtonState accepts any ToggleButton, so the same helper reads the
                // data-only checkbox as well as the radio button.
                var specifiedType = DetermineRadioButtonState(RdioByFieldNumberSpecifiedType);
            var dataOnly = DetermineRadioButtonState(ChkBxByFieldNumberDataOnly);

            // The raw text is sent first and the boxes are tidied only afterwards, so the
            // extractor receives exactly what was typed.
            _extractor.ExtractByFieldNumber(TxtFieldNumber.Text, TxtFieldByNumberRecordType.Text, specifiedType, dataOnly);

            // Each input box is overwritten with the result of Extractor.GetCleanedUpValue for its
            // own text.
            TxtFieldNumber.Text = Extractor.GetCleanedUpValue(TxtFieldNumber.Text);
            TxtFieldByNumberRecordType.Text = Extractor.GetCleanedUpValue(TxtFieldByNumberRecordType.Text);
            // No result from the extractor is checked, so this message appears whenever the
            // extraction call returns without throwing.
            DisplayCompleted();
        }

        private void BtnExtractByOffset_OnClick(object sender, RoutedEventArgs e)
        {
            // The text of a box whose radio button is off is replaced by an empty string, so a
            // deselected position, record type or length never reaches the extractor.
            _extractor.ExtractByOffset(
                DetermineRadioButtonState(RdioExtractByOffsetByRecordType) ? TxtExtractByOffsetRecordTypes.Text : string.Empty,
                DetermineRadioButtonState(RdioExtractByOffsetByPosition) ? TxtExtractByOffsetByPosition.Text : string.Empty,
                TxtOffsetStart.Text,
                DetermineRadioButtonState(RdioExtractByOffsetLength) ? TxtExtractByOffsetLength.Text : string.Empty);



            TxtExtractByOffsetRecordTypes.Text = Extractor.GetCleanedUpValue(TxtExtractByOffsetRecordTypes.Text);
            // The offset start and length boxes pass true as the second argument, unlike the
            // record-type and position boxes.
            TxtOffsetStart.Text = Extractor.GetCleanedUpValue(TxtOffsetStart.Text, true);
            TxtExtractByOffsetByPosition.Text = Extractor.GetCleanedUpValue(TxtExtractByOffsetByPosition.Text);
            TxtExtractByOffsetLength.Text = Extractor.GetCleanedUpValue(TxtExtractByOffsetLength.Text, true);
            DisplayCompleted();
        }

        private void BtnExtractByPosition_OnClick(object sender, RoutedEventArgs e)
        {
            _extractor.ExtractByPosition(TxtPosition.Text);
            TxtPosition.Text = Extractor.GetCleanedUpValue(TxtPosition.Text);
            DisplayCompleted();
        }

        private void BtnExtractByRecordType_OnClick(object sender, RoutedEventArgs e)
        {
            var firstOnly = DetermineRadioButtonState(RdioByRecordFirstOnly);
            _extractor.ExtractByRecordType(TxtRecordType.Text, firstOnly);
            TxtRecordType.Text = Extractor.GetCleanedUpValue(TxtRecordType.Text);
            DisplayCompleted();
        }

        private void BtnOpenFile_OnClick(object sender, RoutedEventArgs e)
        {
            // FileIO builds the WinForms dialog with the .an2 pattern and filter declared above.
            System.Windows.Forms.OpenFileDialog ofd = FileIO.OpenFileDialog(false, DefaultAn2, FileTypesAn2All);

            DialogResult ofdResult = ofd.ShowDialog();

            // Cancelling keeps the previous extractor, its records, the list and the preview as
            // they were.
            if (ofdResult != System.Windows.Forms.DialogResult.OK) return;

            // Clears any preview left from the previous file.
            SetImageViewToDefault();

            // A fresh extractor is created per file so records from the previous transaction never
            // mix with the new one. The output path set by Browse is carried over to the new
            // instance.
            var outputPath = _extractor.OutputPath;
            _extractor = new Extractor();
            _extractor.OutputPath = outputPath;

            _extractor.Parse(ofd.FileName);
            TxtCurrentTransactionPath.Text = ofd.FileName;



            //enable all text areas
            UI.EnableElement(TxtPosition);
            // These four boxes are the ones whose GotFocus handlers arm a mode, so enabling them
            // lets the user pick any mode.
            UI.EnableElement(TxtRecordType);
            UI.EnableElement(TxtFieldNumber);
            UI.EnableElement(TxtOffsetStart);



            //disable all buttons, labels, an checkboxes.
            DisableByFieldNumber();
            // These calls also clear the four main boxes but leave them enabled, so no extract
            // button is usable until one of those boxes gets focus.
            DisableByOffset();
            DisableByPosition();
            DisableByRecordType();



            // Bound only after Parse, and to the new extractor's Records, so the list never shows
            // the previous file's records.
            LstVwVisualRepresentation.ItemsSource = _extractor.Records;
        }

        private void BtnSelectOutputPath_OnClick(object sender, RoutedEventArgs e)
        {
            FolderBrowserDialog fbd = FileIO.OpenFolderDialog();

            var fbdState = fbd.ShowDialog();
            if (fbdState != System.Windows.Forms.DialogResult.OK) return;

            // A chosen folder that does not exist is ignored and the previous output path is kept.
            if (!Directory.Exists(fbd.SelectedPath)) return;

            _extractor.OutputPath = fbd.SelectedPath;

            TxtOutputPath.Text = _extractor.OutputPath;
        }

        /// <summary>
        /// IsChecked is a bool?, so a null (indeterminate) state counts as unchecked.
        /// </summary>
        private static bool DetermineRadioButtonState(ToggleButton input)
        {
            return (input.IsChecked != null && input.IsChecked.Value);
        }

        /// <summary>
        /// Resets the field-number group to its defaults (boxes empty, all-records chosen,
        /// data-only ticked) and disables every control in it except TxtFieldNumber, which stays
        /// enabled so focusing it can re-arm the group.
        /// </summary>
        private void DisableByFieldNumber()
        {
            TxtFieldNumber.Text = string.Empty;
            TxtFieldByNumberRecordType.Text = string.Empty;
            RdioByFieldNumberAllRecords.IsChecked = true;
            ChkBxByFieldNumberDataOnly.IsChecked = true;

            UI.DisableElement(BtnExtractByFieldNumber);
            UI.DisableElement(RdioByFieldNumberAllRecords);
            UI.DisableElement(RdioByFieldNumberSpecifiedType);
            UI.DisableElement(ChkBxByFieldNumberDataOnly);
            // Disabled here directly so the record-type box ends disabled even if no Unchecked
            // event fires for the specified-type button.
            UI.DisableElement(TxtFieldByNumberRecordType);
        }

        /// <summary>
        /// Same reset for the offset group: by-position and until-end become the default choices,
        /// and TxtOffsetStart is cleared but left enabled.
        /// </summary>
        private void DisableByOffset()
        {
            TxtOffsetStart.Text = string.Empty;
            TxtExtractByOffsetByPosition.Text = string.Empty;
            TxtExtractByOffsetLength.Text = string.Empty;
            TxtExtractByOffsetRecordTypes.Text = string.Empty;
            RdioExtractByOffsetByPosition.IsChecked = true;
            RdioExtractByOffsetUntilEnd.IsChecked = true;


            UI.DisableElement(BtnExtractByOffset);
            UI.DisableElement(RdioExtractByOffsetUntilEnd);
            UI.DisableElement(RdioExtractByOffsetLength);
            UI.DisableElement(RdioExtractByOffsetByPosition);
            UI.DisableElement(RdioExtractByOffsetByRecordType);
            UI.DisableElement(TxtExtractByOffsetByPosition);
            UI.DisableElement(TxtExtractByOffsetLength);
            UI.DisableElement(TxtExtractByOffsetRecordTypes);
        }

        /// <summary>
        /// TxtPosition is cleared but stays enabled so it can still take focus.
        /// </summary>
        private void DisableByPosition()
        {
            UI.DisableElement(BtnExtractByPosition);
            TxtPosition.Text = string.Empty;
        }

        /// <summary>
        /// TxtRecordType is cleared but stays enabled; first-only becomes the default choice.
        /// </summary>
        private void DisableByRecordType()
        {
            TxtRecordType.Text = string.Empty;
            RdioByRecordFirstOnly.IsChecked = true;
            UI.DisableElement(BtnExtractByRecordType);
            UI.DisableElement(RdioByRecordAll);
            UI.DisableElement(RdioByRecordFirstOnly);
        }

        private static void DisplayCompleted()
        {
            UI.AlertUser("Completed", "Extraction Completed");
        }

        private static void DisplayFailed()
        {
            UI.AlertUser("Failed", "Extraction Failed");
        }

        /// <summary>
        /// TxtFieldByNumberRecordType is left disabled here; only the specified-type Checked
        /// handler enables it.
        /// </summary>
        private void EnableByFieldNumber()
        {
            UI.EnableElement(BtnExtractByFieldNumber);
            UI.EnableElement(RdioByFieldNumberAllRecords);
            UI.EnableElement(RdioByFieldNumberSpecifiedType);
            UI.EnableElement(ChkBxByFieldNumberDataOnly);
        }

        /// <summary>
        /// Only the by-position box is enabled, matching the by-position default set in
        /// DisableByOffset. The length and record-type boxes wait for their own radio buttons, so
        /// after focusing TxtOffsetStart the length box stays disabled until the length option is
        /// checked.
        /// </summary>
        private void EnableByOffset()
        {
            UI.EnableElement(BtnExtractByOffset);
            UI.EnableElement(RdioExtractByOffsetUntilEnd);
            UI.EnableElement(RdioExtractByOffsetLength);
            UI.EnableElement(RdioExtractByOffsetByPosition);
            UI.EnableElement(RdioExtractByOffsetByRecordType);
            UI.EnableElement(TxtExtractByOffsetByPosition);
        }

        private void EnableByPosition()
        {
            UI.EnableElement(BtnExtractByPosition);
        }

        private void EnableByRecordType()
        {
            UI.EnableElement(BtnExtractByRecordType);
            UI.EnableElement(RdioByRecordAll);
            UI.EnableElement(RdioByRecordFirstOnly);
        }

        private void LstVwVisualRepresentation_OnSelected(object sender, RoutedEventArgs e)
        {
            // SelectedItem is null when nothing is selected, and the as-cast yields null for any
            // other item type, so both cases return early.
            MetaDataRecord item = LstVwVisualRepresentation.SelectedItem as MetaDataRecord;

            if (item == null) return;

            // The list is bound to _extractor.Records, so SelectedIndex is the record's index in
            // that collection.
            System.Windows.Media.Imaging.BitmapImage image = _extractor.AttemptToGetImage(LstVwVisualRepresentation.SelectedIndex);

            // A record without an image shows the placeholder rather than keeping the previous
            // record's picture.
            if (image == null)
            {
                SetImageViewToDefault();

                return;
            }

            ImgView.Source = image;
        }

        /// <summary>
        /// Each Checked and Unchecked handler rereads the button's current state before acting, so
        /// the linked text box follows that state.
        /// </summary>
        private void RdioByFieldNumberSpecifiedType_Checked(object sender, RoutedEventArgs e)
        {
            if (DetermineRadioButtonState(RdioByFieldNumberSpecifiedType))
                UI.EnableElement(TxtFieldByNumberRecordType);
        }

        private void RdioByFieldNumberSpecifiedType_Unchecked(object sender, RoutedEventArgs e)
        {
            if (DetermineRadioButtonState(RdioByFieldNumberSpecifiedType) == false)
                UI.DisableElement(TxtFieldByNumberRecordType);
        }


        private void RdioExtractByOffsetByPosition_OnChecked(object sender, RoutedEventArgs e)
        {
            if (DetermineRadioButtonState(RdioExtractByOffsetByPosition))
                UI.EnableElement(TxtExtractByOffsetByPosition);
        }


        private void RdioExtractByOffsetByPosition_OnUnchecked(object sender, RoutedEventArgs e)
        {
            if (DetermineRadioButtonState(RdioExtractByOffsetByPosition) == false)
                UI.DisableElement(TxtExtractByOffsetByPosition);



        }

        private void RdioExtractByOffsetByRecordType_OnChecked(object sender, RoutedEventArgs e)
        {
            if (DetermineRadioButtonState(RdioExtractByOffsetByRecordType))
                UI.EnableElement(TxtExtractByOffsetRecordTypes);
        }

        private void RdioExtractByOffsetByRecordType_OnUnchecked(object sender, RoutedEventArgs e)
        {
            if (DetermineRadioButtonState(RdioExtractByOffsetByRecordType) == false)
                UI.DisableElement(TxtExtractByOffsetRecordTypes);
        }

        private void RdioExtractByOffsetLength_OnChecked(object sender, RoutedEventArgs e)
        {
            if (DetermineRadioButtonState(RdioExtractByOffsetLength))
                UI.EnableElement(TxtExtractByOffsetLength);

        }

        private void RdioExtractByOffsetLength_OnUnchecked(object sender, RoutedEventArgs e)
        {
            if (DetermineRadioButtonState(RdioExtractByOffsetLength) == false)
                UI.DisableElement(TxtExtractByOffsetLength);
        }

        private void SetImageViewToDefault()
        {
            // Loads nopreview.png from the AN_Extractor assembly's resources through a pack URI;
            // the as-cast gives null if the converter returns anything other than an ImageSource.
            var imgSrc = new System.Windows.Media.ImageSourceConverter().ConvertFromString(
                "pack://application:,,,/AN_Extractor;component/Images/nopreview.png") as System.Windows.Media.ImageSource;
            ImgView.Source = imgSrc;
        }

        /// <summary>
        /// Focusing a mode's main box arms that mode and disables and clears the other three, so
        /// text typed for another mode is lost. For example, typing "1 2" in TxtPosition and then
        /// clicking TxtRecordType empties TxtPosition and disables its button.
        /// </summary>
        private void TxtFieldNumber_GotFocus(object sender, RoutedEventArgs e)
        {
            DisableByPosition();
            DisableByRecordType();
            EnableByFieldNumber();
            DisableByOffset();
        }

        /// <summary>
        /// Enable runs first here, but each Disable call touches only another group's controls, so
        /// the call order does not change the result.
        /// </summary>
        private void TxtOffsetStart_OnGotFocus(object sender, RoutedEventArgs e)
        {
            EnableByOffset();
            DisableByPosition();
            DisableByFieldNumber();
            DisableByRecordType();
        }

        private void TxtPosition_GotFocus(object sender, RoutedEventArgs e)
        {
            EnableByPosition();
            DisableByRecordType();
            DisableByFieldNumber();
            DisableByOffset();
        }


        private void TxtRecordType_GotFocus(object sender, RoutedEventArgs e)
        {
            DisableByPosition();
            EnableByRecordType();
            DisableByFieldNumber();
            DisableByOffset();
        }
    }
}
