/*
 * A dialog that shows an information item's data as text and writes edited text back into the
 * item's Data when the user confirms a save. The constructor loads the text, sets the loaded flag
 * and then filters once. Text-change events are ignored until that flag and the window's load
 * state allow them. For binary items, FilterData rewrites the box as hex built from the bytes
 * parsed out of it. Save writes hex bytes only when their length passes the check; other items are
 * encoded with their specified character encoding.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN
{
    /// <summary>
    /// Contains logic for displaying and optionally modifying MELMELIN data.
    /// </summary>
    public partial class DisplayOrModifyData
    {
        /// <summary>
        /// Shown by FilterData whenever re-formatting a binary box changes the text length.
        /// </summary>
        public static readonly string InvalidHexCharsMessage =
            "Data must be entered in Hexadecimal format (0-9A-Z) in increments of one byte (nibbles not allowed) for this binary entity. Invalid characters were removed from the input field."
            ;
        private readonly bool _binary;
        private readonly InformationItem _currentItem;
        /// <summary>
        /// Set only after LoadIiData, so text changes raised while the initial value is loaded do
        /// not run the filter.
        /// </summary>
        private readonly bool _initialIiDataLoaded;
        /// <summary>
        /// Indicates if the data has been modified or not.
        /// </summary>
        public bool Modified { get; set; }

        public DisplayOrModifyData(InformationItem infoItem, bool binary = false)
        {
            InitializeComponent();
            _currentItem = infoItem;
            _binary = binary;

            // For binary items the label reads the title, "Binary" and the hex hint; otherwise it
            // gives the item's character encoding and no hint.
            LblEntityDesc.Content = string.Format(
                "{0} is {1}.{2}",
                _currentItem.TestTitle,
                _binary ? "Binary" : _currentItem.SpecifiedCharacterEncoding.ToString(),
                _binary ? " Only Hexadecimal values (0-9A-F) are valid." : string.Empty
                );

            LoadIiData();
            _initialIiDataLoaded = true;

            // Filtered once here because the text-changed handler skips the initial load.
            FilterData(TxtIiData, _binary);
        }

        private void LoadIiData()
        {
            if (_currentItem == null) { return; }
            TxtIiData.Text = _currentItem.GetValueString(false);
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel marks the data unmodified, while the close command leaves Modified as it was.
            Modified = false;
            Close();
        }

        private void OnCloseCmdExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            var result = UI.QueryUser("Save Data?", "Would you like to save the data?");
            if (result == MessageBoxResult.Yes)
            {
                Modified = true;
                if (_binary)
                {
                    var currentBinaryItem = _currentItem as BinaryInformationItem;
                    if (currentBinaryItem == null) { return; }

                    var hexText = TxtIiData.Text;
                    // Length is counted in nibbles, so "0A1B" gives 4. Only an Equal status writes
                    // the bytes; any other status informs the user and keeps the dialog open.
                    var dataLength = Hex.HexStringLengthInNibbles(hexText);
                    var lengthCheckResult = MainWindow.CheckBinaryDataLength(currentBinaryItem, dataLength, true);
                    if (lengthCheckResult == MainWindow.eLengthStatus.Equal)
                    {
                        _currentItem.Data = Hex.HexStringToByteArray(TxtIiData.Text);
                    }
                    else
                    {
                        MainWindow.InformUserOfInformationItemLengthIssues(currentBinaryItem, lengthCheckResult);
                        return;
                    }
                }
                else
                {
                    var encoder = new ValueEncoder();
                    byte[] bytes;
                    // Non-binary text is encoded with the item's own character encoding and
                    // replaces Data entirely.
                    encoder.StringToEncodedBytes(TxtIiData.Text, _currentItem.SpecifiedCharacterEncoding, out bytes);
                    _currentItem.Data = bytes;
                }
                Close();
            }
        }

        private void TxtIiData_OnTextChanged(object sender, EventArgs e)
        {
            // Skips events raised before the window is initialized, loaded and holding its initial
            // data.
            if (!IsInitialized || !IsLoaded || !_initialIiDataLoaded) { return; }
            FilterData(TxtIiData, _binary);
        }

        public static void FilterData(TextBox txtBox, bool binary)
        {
            if (!binary) { return; }

            // The original length lets a changed round trip through bytes be detected, and only a
            // length difference raises the alert.
            var originalTextLength = txtBox.Text.Length;
            var textAsBinary = Hex.HexStringToByteArray(txtBox.Text);
            txtBox.Text = Hex.ByteArrayToHexString(textAsBinary, string.Empty);

            if (txtBox.Text.Length != originalTextLength)
            {
                UI.AlertUser("Invalid Data", InvalidHexCharsMessage);
            }
        }
    }
}
