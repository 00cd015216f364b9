using System;
using System.IO;
using System.Linq;
using System.Text;
using AN_Extractor;
using Xunit;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>
    /// 002 AN_Extractor's jobs through its Extractor, as MainWindow calls it (the window itself needs WPF).
    /// four.an2: Type-1, Type-2 (2.003 HELLO, 30 bytes), Type-4 (24 bytes), Type-2 (2.003 WORLD).
    /// </summary>
    public class WpfProgramsTests : IDisposable
    {
        private static readonly string Four = Path.GetFullPath(Path.Combine("data", "wpf", "four.an2"));
        private static readonly byte[] FourBytes = File.ReadAllBytes(Four);
        private readonly string _out = Path.Combine(Path.GetTempPath(), "extractor_" + Guid.NewGuid().ToString("N"));
        // The Extractor makes Desktop/Extracted when constructed: the first folder of that path missing now is removed after.
        private readonly string _made = FirstMissing(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Extractor.OutputFolder));

        private static string FirstMissing(string path)
        {
            while (!Directory.Exists(Path.GetDirectoryName(path))) path = Path.GetDirectoryName(path);
            return Directory.Exists(path) ? null : path;
        }

        public void Dispose()
        {
            if (Directory.Exists(_out)) Directory.Delete(_out, true);
            if (_made != null && Directory.Exists(_made)) Directory.Delete(_made, true);
        }

        /// <summary>Opens four.an2 as the Open File button does, with the output folder set as Browse sets it.</summary>
        private Extractor Open()
        {
            var extractor = new Extractor();
            extractor.Parse(Four);
            extractor.OutputPath = Directory.CreateDirectory(_out).FullName;
            return extractor;
        }

        /// <summary>Name and bytes of every file extracted so far, by name.</summary>
        private (string Name, byte[] Bytes)[] Extracted() =>
            Directory.GetFiles(_out, "*.bin", SearchOption.AllDirectories).OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal)
                .Select(f => (Path.GetFileName(f), File.ReadAllBytes(f))).ToArray();

        private static byte[] Slice(int start, int length) => FourBytes.Skip(start).Take(length).ToArray();

        [Fact]
        public void ParseListsEveryRecordOfTheTableOfContents()
        {
            var records = Open().Records;

            Assert.Equal(new[] { 1, 2, 4, 2 }, records.Select(r => r.Record.RecordType));
            Assert.Equal(Slice(171, 24), records[2].Record.Data);
            Assert.Single(records[2].Record.Fields);
            Assert.Equal("Position 3|Record Type 2|30 Bytes|3 Fields||", records[3].Overview.Replace(Environment.NewLine, "|"));
        }

        [Fact]
        public void ExtractByPositionWritesEachRecordAndSkipsPositionsOutsideTheFile()
        {
            Open().ExtractByPosition("2, 9");

            var file = Assert.Single(Extracted());
            Assert.Equal("Extracted Record Type 4_2.bin", file.Name);
            Assert.Equal(Slice(171, 24), file.Bytes);

            // Positions 1 and 3 both hold a Type-2 record: each is written to its own file.
            Directory.Delete(_out, true);
            Open().ExtractByPosition("1, 3");
            Assert.Equal(new[] { Slice(141, 30), Slice(195, 30) }, Extracted().Select(f => f.Bytes));
        }

        [Fact]
        public void ExtractByRecordTypeTakesTheFirstOrAllRecordsOfTheType()
        {
            var extractor = Open();
            extractor.ExtractByRecordType("2", true);
            Assert.Equal(new[] { Slice(141, 30) }, Extracted().Select(f => f.Bytes));

            Directory.Delete(_out, true);
            extractor.ExtractByRecordType("2", false);
            Assert.Equal(new[] { "Extracted Record Type 2_0.bin", "Extracted Record Type 2_1.bin" }, Extracted().Select(f => f.Name));
            Assert.Equal(Slice(195, 30), Extracted()[1].Bytes);
        }

        [Fact]
        public void ExtractByFieldNumberWritesTheDataOrTheWholeFieldOfTheChosenTypes()
        {
            var extractor = Open();
            extractor.ExtractByFieldNumber("3", "2", true, true);
            Assert.Equal(new[] { "0 Extracted Field Data 2.003.bin", "1 Extracted Field Data 2.003.bin" }, Extracted().Select(f => f.Name));
            Assert.Equal(new[] { "HELLO", "WORLD" }, Extracted().Select(f => Encoding.ASCII.GetString(f.Bytes)));

            Directory.Delete(_out, true);
            extractor.ExtractByFieldNumber("1.003", "", false, false);
            // "1.003" is read as the numbers 1 and 3; field 3 of the Type-1 record is its CNT.
            // The prefix counts on across records: 1.001, 1.003, 2.001, 2.003, (none in Type-4), 2.001, 2.003.
            var files = Extracted().ToDictionary(f => f.Name, f => f.Bytes);
            Assert.Equal(6, files.Count);
            Assert.Equal(Slice(21, 25), files["1 Extracted Field Number 1.003.bin"]);
            Assert.Equal("2.003:WORLD\u001d", Encoding.ASCII.GetString(files["5 Extracted Field Number 2.003.bin"]));
        }

        [Fact]
        public void ExtractByOffsetCutsTheRecordsOfTheChosenTypesFromTheStartOffset()
        {
            Open().ExtractByOffset("4", "", "18", "");

            var file = Assert.Single(Extracted());
            Assert.Equal("Extracted Data From Record Type 4 (18 to 6)_0.bin", file.Name);
            Assert.Equal(Slice(171 + 18, 6), file.Bytes);

            // A length box holding no number means no end limit.
            Directory.Delete(_out, true);
            Open().ExtractByOffset("4", "", "18", " ");
            Assert.Equal(Slice(171 + 18, 6), Assert.Single(Extracted()).Bytes);
        }

        [Fact]
        public void InputBoxesKeepOnlyDistinctNumbers()
        {
            Assert.Equal("3, 4, 10", Extractor.GetCleanedUpValue("3, 4;4-10"));
            Assert.Equal("3", Extractor.GetCleanedUpValue("3, 4", true));
            Assert.Equal(string.Empty, Extractor.GetCleanedUpValue("abc"));
        }
    }
}
