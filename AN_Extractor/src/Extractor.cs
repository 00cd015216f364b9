/*
 * Reads a file into memory, splits it into records by its table of contents, and writes chosen
 * records, fields or byte ranges out as .bin files. Parse must run first: it checks the table,
 * copies each record's bytes in table order and builds its fields, appending to Records with a
 * running index. The public Extract methods read numbers out of free-form text, select records by
 * position, record type or field number, and send every write through OutputData. Each call
 * captures one FileIO.TimeStamp, so all files from that call share one subfolder of OutputPath.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.TableOfContents;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace AN_Extractor
{
    public class Extractor
    {

        #region Properties

        /// <summary>
        /// Whole file as read by Parse; each record's Data is a separate copy of one slice of it.
        /// </summary>
        protected byte[] Data { get; set; }

        public string FilePath { get; set; }

        /// <summary>
        /// Static, so a change affects every instance, but it is read only inside the constructor,
        /// so changing it later does not move an existing OutputPath.
        /// </summary>
        public static string OutputFolder = "Extracted";

        public string OutputPath { get; set; }

        /// <summary>
        /// Only Parse adds to this, and it never clears it, so parsing a second file appends after
        /// the first file's records and their indexes restart at 0.
        /// </summary>
        public List<MetaDataRecord> Records { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Construction already creates the output folder under the Desktop, so it performs file
        /// system I/O.
        /// </summary>
        public Extractor()
        {
            SetupOutputDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            Records = new List<MetaDataRecord>();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Throws if index is outside Records; returns null when field 999 is absent or its first
        /// item's bytes cannot be decoded as an image.
        /// </summary>
        public BitmapImage AttemptToGetImage(int index)
        {
            var field = Records[index].Record.GetFirstOccurrenceByNumber(999);
            return field != null
                ? LoadImage(field.SubFields[0].InformationItems[0].Data)
                : null;
        }

        private string CreateFinalPath(string timeStamp)
        {
            var finalPath = Path.Combine(OutputPath, timeStamp);
            Directory.CreateDirectory(finalPath);

            return finalPath;
        }

        public void ExtractByFieldNumber(string txtFieldNumber, string txtFieldByNumberRecordType, bool selectRecordTypes, bool dataOnly)
        {
            var timeStamp = FileIO.TimeStamp;
            var fieldNumbers = GetIntListFromString(txtFieldNumber).ToList();
            if (!IsAny(fieldNumbers)) return;

            if (selectRecordTypes)
            {
                var recordTypes = GetIntListFromString(txtFieldByNumberRecordType).ToList();
                if (!IsAny(recordTypes)) return;

                recordTypes
                    .SelectMany(type => Records.Where(rec => rec.Record.RecordType == type))
                    .Aggregate(0, (current, rec) => ExtractFieldFromRecord(rec.Record, fieldNumbers, timeStamp, current, dataOnly));
            }
            else
            {
                Records.Aggregate(0, (current, rec) => ExtractFieldFromRecord(rec.Record, fieldNumbers, timeStamp, current, dataOnly));
            }
        }

        public void ExtractByOffset(string txtRecordTypes, string txtPositions, string txtStartIndex, string txtEndIndex)
        {
            var timeStamp = FileIO.TimeStamp;
            // Only the first number in each box counts: "a5-9" gives 5, and text with no digits
            // gives 0 for the start and null for the end.
            int startIndex = string.IsNullOrEmpty(txtStartIndex) ? 0 : GetIntListFromString(txtStartIndex).DefaultIfEmpty(0).First();
            int? endIndex = string.IsNullOrEmpty(txtEndIndex) ? (int?)null : GetIntListFromString(txtEndIndex).Select(i => (int?)i).FirstOrDefault();

            // Record types win: when that box has text, positions are ignored, even if the text
            // has no digits and so selects nothing.
            if (!string.IsNullOrEmpty(txtRecordTypes))
            {
                int counter = 0;
                var recordTypes = GetIntListFromString(txtRecordTypes).ToList();

                foreach (var rec in Records.Where(rec => recordTypes.Contains(rec.Record.RecordType)))
                {
                    ExtractDataAfterOffset(timeStamp, counter++, rec, startIndex, endIndex);
                }
            }
            else if (!string.IsNullOrEmpty(txtPositions))
            {
                var positions = GetIntListFromString(txtPositions).ToList();
                int counter = 0;

                // Positions outside Records are skipped silently.
                foreach (var pos in positions.Where(pos => pos >= 0 && pos < Records.Count))
                {
                    ExtractDataAfterOffset(timeStamp, counter++, Records[pos], startIndex, endIndex);
                }
            }
        }

        public void ExtractByPosition(string txtPosition)
        {
            var nums = GetIntListFromString(txtPosition).ToList();
            var timeStamp = FileIO.TimeStamp;

            if (!IsAny(nums)) return;

            // Values above 999 are dropped here; positions past the end of Records are dropped
            // later in ExtractRecordByPosition.
            foreach (var position in nums.Where(position => WithinRange(position, 0, 999)))
            {
                ExtractRecordByPosition(timeStamp, position);
            }
        }

        private static bool WithinRange(int numberToTest, int min, int max)
        {
            return numberToTest >= min && numberToTest <= max;
        }

        public void ExtractByRecordType(string txtRecordType, bool firstOnly)
        {
            var nums = GetIntListFromString(txtRecordType).ToList();
            var timeStamp = FileIO.TimeStamp;

            if (!IsAny(nums)) return;

            foreach (var type in nums.Where(type => WithinRange(type, 1, 99)))
            {
                ExtractRecordByRecordType(timeStamp, type, firstOnly);
            }
        }

        private int ExtractFieldFromRecord(IRecord rec, IEnumerable<int> fieldNumbers, string timeStamp, int counter, bool dataOnly)
        {
            foreach (var fieldNumber in fieldNumbers.Where(fieldNumber => WithinRange(fieldNumber, 1, 999)))
            {
                var field = rec.GetFirstOccurrenceByNumber((uint)fieldNumber);
                if (field == null) continue;

                if (dataOnly)
                {
                    // Example: counter 2, record type 10, field 5 gives "2 Extracted Field Data
                    // 10.005.bin". The counter advances before the null check, so a skipped null
                    // item still uses up a number.
                    var fileName = string.Format("{0} Extracted Field Data {1}.{2:000}.bin", counter++, field.RecordType, field.FieldNumber);
                    var data = field.SubFields[0].InformationItems[0].Data;
                    if (data != null)
                        OutputData(timeStamp, fileName, data);
                }
                else
                {
                    var fileName = string.Format("{0} Extracted Field Number {1}.{2:000}.bin", counter++, field.RecordType, field.FieldNumber);
                    // Writes the whole serialized field rather than just its first item.
                    OutputData(timeStamp, fileName, field.Write().ToArray());
                }
            }

            return counter;
        }

        private void ExtractDataAfterOffset(string timeStamp, int counter, MetaDataRecord rec, int startPoint, int? endPoint = null)
        {
            var itemCounter = string.Format("_{0}", counter);
            // With a 100-byte record and a start of 10 this gives 90; a supplied end replaces it
            // only when it is no greater than rec.Record.Length.
            int endingIndex = rec.Record.Data.Length - startPoint;

            if (endPoint.HasValue && endPoint <= rec.Record.Length)
            {
                endingIndex = endPoint.Value;
            }

            // Example: type 14, start 10, end 90, counter 1 gives "Extracted Data From Record Type
            // 14 (10 to 90)_1.bin".
            var fileName = string.Format("Extracted Data From Record Type {0} ({1} to {2}){3}.bin", rec.Record.RecordType, startPoint, endingIndex, itemCounter);
            OutputData(timeStamp, fileName, ByteUtilities.SubSection(rec.Record.Data, (ulong)startPoint, (ulong)endingIndex, true));
        }

        private void ExtractRecordByPosition(string timeStamp, int position)
        {
            if (position >= Records.Count || position < 0)
            {
                return;
            }

            // The file name carries the position, so two positions holding the same record type
            // write to different names in the same folder.
            var fileName = string.Format("Extracted Record Type {0}_{1}.bin", Records[position].Record.RecordType, position);
            OutputData(timeStamp, fileName, Records[position].Record.Data);
        }

        private void ExtractRecordByRecordType(string timeStamp, int recordType, bool firstOnly)
        {
            int counter = 0;
            foreach (var rec in Records.Where(rec => rec.Record.RecordType == recordType))
            {
                // The suffix counts matches of this type only, starting at _0, so repeated records
                // of one type do not overwrite each other.
                var itemCounter = string.Format("_{0}", counter++);
                var fileName = string.Format("Extracted Record Type {0}{1}.bin", rec.Record.RecordType, itemCounter);

                OutputData(timeStamp, fileName, rec.Record.Data);

                // With firstOnly, only the earliest record of the type in Records is written.
                if (firstOnly) return;
            }
        }

        /// <summary>
        /// Turns free text into a list of distinct numbers separated by commas: "3;7 3x9" gives "3,
        /// 7, 9", or "3" with firstOnly; text with no digits gives an empty string.
        /// </summary>
        public static string GetCleanedUpValue(string txtInput, bool firstOnly = false)
        {
            if (string.IsNullOrEmpty(txtInput))
            {
                return string.Empty;
            }

            List<int> vals = firstOnly 
                ? GetIntListFromString(txtInput).Take(1).ToList() 
                : GetIntListFromString(txtInput).ToList();

            var val = vals.Aggregate(
                    "", // start with empty string to handle empty list case.
                    (current, val2) => current + string.Format("{0}, ", val2));

            // Remove drops the final comma and the space after it.
            var lastComma = val.LastIndexOf(',');
            return lastComma < 0 ? val : val.Remove(lastComma);
        }

        private static IEnumerable<int> GetIntListFromString(string input)
        {
            // Every run of non-digits becomes a separator, so signs are lost and "-5" reads as 5;
            // a digit run too large for int makes int.Parse throw.
            var cleaned = Regex.Replace(input, "[^0-9]+", " ");
            // Distinct compares the text before parsing, so "5" and "05" both survive as 5.
            return cleaned.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Distinct().Select(int.Parse).ToList();
        }

        private static bool IsAny<T>(IEnumerable<T> data)
        {
            return data != null && data.Any();
        }

        private static BitmapImage LoadImage(byte[] imageData)
        {
            try
            {
                if (imageData == null || imageData.Length == 0) return null;
                var image = new BitmapImage();
                using (var mem = new MemoryStream(imageData))
                {
                    mem.Position = 0;
                    image.BeginInit();
                    image.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                    // OnLoad makes EndInit read the whole stream, so the image remains usable
                    // after the using block disposes the MemoryStream.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.UriSource = null;
                    image.StreamSource = mem;
                    image.EndInit();
                }
                // A frozen image can be used from threads other than the one that created it.
                image.Freeze();
                return image;
            }
            catch
            {
                // Any decoding failure comes back as null instead of an exception.
                return null;
            }
        }

        private void OutputData(string timeStamp, string fileName, byte[] data)
        {
            // Called on every write; CreateDirectory leaves an existing folder as it is, so repeat
            // calls are harmless.
            var finalPath = CreateFinalPath(timeStamp);
            var outPath = Path.Combine(finalPath, fileName);
            FileIO.Write(outPath, data);
        }

        public void Parse(string filePath)
        {
            Data = FileIO.Read(filePath);
            // When FileIO.Read returns null, Records is left unchanged.
            if (Data == null) return;

            var table = new Table(Data);
            table.Parse();

            table.Test();
            // A failed table test stops before any record is added.
            if (table.OverallResult == DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eOverallResult.Fail) return;

            uint start = 0;
            int counter = 0;

            // Records are assumed to lie back to back in table order, with start as the running
            // byte offset into Data.
            foreach (var item in table.Contents)
            {
                var length = item.Length;

                // Zero-length entries add no record, use no index and do not move start.
                if (length == 0) continue;

                // Summing as ulong keeps uint overflow out of the bounds test; the first entry
                // that would run past the end of the file stops parsing, keeping the records
                // already added.
                if ((ulong)start + (ulong)length > (ulong)Data.Length) break;

                var data = new byte[(long)item.Length];
                Array.Copy(Data, (int)start, data, 0, (int)item.Length);

                List<Field> fields;
                // Record types 3 through 8 become one binary field covering the whole record;
                // every other type is read as a run of tagged fields until the parser reports
                // nothing left.
                if (new List<uint> {3, 4, 5, 6, 7, 8}.Contains(item.RecordType))
                {
                    fields = new List<Field> {new BinaryFieldParser(data).GetField((uint)data.Length)};
                }
                else
                {
                    var taggedFieldParser = new TaggedFieldParser(data);
                    fields = new List<Field>();

                    while (taggedFieldParser.CanParse())
                    {
                        fields.Add(taggedFieldParser.GetField());
                    }
                }

                var record = new Record(fields)
                {
                    Data = data,
                    RecordType = (int)item.RecordType
                };

                Records.Add(new MetaDataRecord(record, counter++));

                start += item.Length;
            }
        }

        private void SetupOutputDirectory(string path)
        {
            // OutputPath is set only after the folder exists.
            var finalPath = Path.Combine(path, OutputFolder);
            Directory.CreateDirectory(finalPath);

            OutputPath = finalPath;
        }

        #endregion
    }
}
