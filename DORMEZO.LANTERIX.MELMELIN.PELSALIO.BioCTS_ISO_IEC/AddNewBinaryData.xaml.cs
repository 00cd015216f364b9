/*
 * Previews and inserts a hex-entered byte sequence into a record byte array at a chosen index.
 * Editing the index or hex box, or toggling the limit checkbox, calls UpdateView. UpdateView
 * builds a copy of FileData with the bytes inserted, or appended when the index is past the end,
 * and GenerateSample shows it as hex with the new span highlighted. AddField_Click repeats that
 * computation after confirmations, keeps the result in FileData and rewrites the leading four
 * bytes with the new total length before closing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using UIHelpers = DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.UIHelpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore;
using Hex = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Hex;
using ByteUtilities = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ByteUtilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC
{
    /// <summary>
    /// Interaction logic for AddNewBinaryData.xaml
    /// </summary>
    public partial class AddNewBinaryData : Window
    {
        #region Constructors

        /// <summary>
        /// The supplied array becomes FileData; focusing the index box first lets the user type the
        /// insertion position straight away.
        /// </summary>
        public AddNewBinaryData(byte[] data)
        {
            InitializeComponent();
            FileData = data;
            ByteIndexNumber.Focus();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The record being edited; previews work on copies and only AddField_Click replaces it.
        /// </summary>
        private byte[] FileData { get; set; }

        #endregion Properties

        #region Event Handlers

        /// <summary>
        /// Builds the same spliced array as UpdateView but asks before appending and again before
        /// committing, so either refusal leaves FileData untouched.
        /// </summary>
        private void AddField_Click(object sender, RoutedEventArgs e)
        {
            var inputData = Hex.HexStringToByteArray(HexByteString.Text);
            var idx = GetNumberOrDefaultFromTextBox(ByteIndexNumber);
            var curData = FileData;
            var append = false;

            // An index equal to the length also counts as out of range, so the dialog asks even
            // though the result would be the same as an insert at the end.
            if (idx >= curData.Length)
            {
                var result = Library.UI.QueryUser("Append Data?", $"The field will be appended to the end of the record data, because the specified index exceeds the data index range of 0 to {Math.Max(0, curData.Length - 1)}. Do you wish to append the data?");
                if (result != MessageBoxResult.Yes)
                {
                    return;
                }

                append = true;
            }

            var newData = curData.ToList();
            if (append)
            {
                newData.AddRange(inputData);
                // The preview highlight must start where the bytes actually landed: with 10
                // existing bytes and index 25, highlighting starts at 10.
                idx = (uint)curData.Length;
            }
            else
            {
                newData.InsertRange((int)idx, inputData);
            }

            uint? sampleLimit = null;
            if (GetLimitByteViewCheckBoxValueSafe())
            {
                sampleLimit = GetNumberOrDefaultFromTextBox(ViewByteLimit);
            }

            // Empty input skips the preview, but the user is still asked to confirm the unchanged
            // data.
            if (inputData.Length != 0) { GenerateSample(newData.ToArray(), idx, (uint)inputData.Length, sampleLimit); }
            var addFieldAnswer = Library.UI.QueryUser("Add new Field?", "Add this field?");
            if (addFieldAnswer != MessageBoxResult.Yes)
            {
                return;
            }

            FileData = newData.ToArray();

            var listInfo = FileData.ToList();
            // Records shorter than four bytes have no length header to rewrite and are stored as
            // spliced.
            if (listInfo.Count >= 4)
            {
                listInfo.RemoveRange(0, 4);
                listInfo.InsertRange(0, ByteUtilities.UintToByteArray((uint)FileData.Length, 4));
                // The record's leading 4-byte length now counts the added bytes.
                FileData = listInfo.ToArray();
            }

            Close();
        }

        #endregion Event Handlers

        #region Methods

        /// <summary>
        /// Shown whenever the index or hex box is empty.
        /// </summary>
        private void GenerateBlankSample()
        {
            TxtOutput.Inlines.Clear();
            DisplayedStartIdx.Content = DisplayedEndIdx.Content = "No Data Displayed";
        }

        /// <summary>
        /// Splits the data into before, inserted and after parts around idx and shows them as one
        /// wrapped hex run, with the inserted part on a light red background.
        /// </summary>
        private void GenerateSample(byte[] dataList, uint idx, uint length, uint? limit = null)
        {
            var startOfRecord = "0 (Start of Record)";
            var endOfRecord = $"{dataList.Length - 1} (End of Record)";
            // With nothing inserted and no limit, the whole record is printed unhighlighted.
            if (length == 0 && limit == null)
            {
                TxtOutput.Inlines.Clear();
                TxtOutput.TextWrapping = TextWrapping.Wrap;
                TxtOutput.Inlines.Add(Hex.ByteArrayToHexString(dataList));

                DisplayedStartIdx.Content = startOfRecord;
                DisplayedEndIdx.Content = endOfRecord;
                return;
            }

            var firstList = ByteUtilities.SubSection(dataList, 0, idx);
            var secondList = ByteUtilities.SubSection(dataList, idx, length);
            var thirdList = ByteUtilities.SubSection(dataList, idx + length, (uint)(dataList.Length - (idx + length)));

            // Each side is cut to at most limit bytes. With 100 bytes, idx 50, length 4 and limit
            // 10, the before part is bytes 40 to 49, labelled 40, and the after part is the next
            // 10 bytes, labelled 64.
            if (limit != null && limit.Value != 0)
            {
                if (firstList.Length > limit.Value)
                {
                    // get the correct number at the end to start the coming data
                    var startIdx = idx - limit.Value;
                    startOfRecord = startIdx.ToString(CultureInfo.InvariantCulture);
                    firstList = ByteUtilities.SubSection(firstList, startIdx, limit.Value);
                }

                if (thirdList.Length > limit)
                {
                    // get the correct number at the end to start the coming data
                    var endIdx = idx + length + limit.Value;
                    endOfRecord = endIdx.ToString(CultureInfo.InvariantCulture);
                    thirdList = ByteUtilities.SubSection(thirdList, 0, limit.Value);
                }
            }

            // A limit of zero hides both surrounding parts, leaving only the inserted bytes; a
            // null limit does not compare equal to zero.
            var firstHex = limit == 0 ? string.Empty : Hex.ByteArrayToHexString(firstList);
            var secondHex = Hex.ByteArrayToHexString(secondList);
            var thirdHex = limit == 0 ? string.Empty : Hex.ByteArrayToHexString(thirdList);

            TxtOutput.Inlines.Clear();
            TxtOutput.TextWrapping = TextWrapping.Wrap;
            TxtOutput.Inlines.Add(firstHex);
            TxtOutput.Inlines.Add(new Run(secondHex) { Background = new SolidColorBrush(Color.FromRgb(255, 153, 153)) });
            TxtOutput.Inlines.Add(thirdHex);

            DisplayedStartIdx.Content = startOfRecord;
            DisplayedEndIdx.Content = endOfRecord;
        }

        /// <summary>
        /// False when the checkbox is missing or its state is indeterminate.
        /// </summary>
        private bool GetLimitByteViewCheckBoxValueSafe()
        {
            return LimitByteViewCheckBox?.IsChecked != null && LimitByteViewCheckBox.IsChecked.Value;
        }

        /// <summary>
        /// Text that does not parse as uint gives 0, and the result is capped at max, by default
        /// int.MaxValue, so later int casts of the index cannot overflow.
        /// </summary>
        private static uint GetNumberOrDefaultFromTextBox(TextBox box, uint max = int.MaxValue)
        {
            // updates the text box in place
            var result = uint.TryParse(box.Text, out var val) ? val : 0;

            result = SanityCheck(result, max);

            // Writes the normalised value back, so "abc" becomes "0" and "007" becomes "7"; an
            // empty box stays empty so the blank preview still applies.
            box.Text = box.Text.Equals(string.Empty) ? string.Empty : result.ToString(CultureInfo.CurrentCulture);

            return result;
        }

        private void LimitViewCheckBox_OnCheckChanged(object sender, RoutedEventArgs e)
        {
            // The handler can fire during InitializeComponent, before other controls exist, so it
            // does nothing until the window has loaded.
            if (!IsInitialized || !IsLoaded)
            {
                return;
            }

            // enable the limit box or not
            ViewByteLimit.IsEnabled = GetLimitByteViewCheckBoxValueSafe();

            UpdateView();
        }

        /// <summary>
        /// Clamps input to the range 0 to max.
        /// </summary>
        private static uint SanityCheck(uint input, uint max)
        {
            return input > max ? max : input;
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }

        private void TextField_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Same load guard as the checkbox handler.
            if (!IsInitialized || !IsLoaded)
            {
                return;
            }

            UpdateView();
        }

        /// <summary>
        /// Recomputes the preview from the current box contents without asking the user or changing
        /// FileData.
        /// </summary>
        private void UpdateView()
        {
            if (string.IsNullOrEmpty(ByteIndexNumber.Text) || string.IsNullOrEmpty(HexByteString.Text))
            {
                GenerateBlankSample();
                return;
            }

            uint? sampleLimit = null;
            if (GetLimitByteViewCheckBoxValueSafe())
            {
                sampleLimit = GetNumberOrDefaultFromTextBox(ViewByteLimit);
            }

            var inputData = Hex.HexStringToByteArray(HexByteString.Text);
            // Hex text that yields no bytes previews the unmodified record; a limit then keeps
            // only its first limit bytes.
            if (HexByteString.Text?.Length == 0 || inputData.Length == 0)
            {
                GenerateSample(FileData, 0, 0, sampleLimit);
                return;
            }

            uint idx = GetNumberOrDefaultFromTextBox(ByteIndexNumber);

            var curData = FileData;
            var newData = curData.ToList();

            // Past-end indices are appended silently here; the append prompt exists only in
            // AddField_Click.
            if (idx >= curData.Length)
            {
                newData.AddRange(inputData);
                idx = (uint)FileData.Length;
            }
            else
            {
                newData.InsertRange((int)idx, inputData);
            }

            GenerateSample(newData.ToArray(), idx, (uint)inputData.Length, sampleLimit);
        }

        #endregion Methods
    }
}
