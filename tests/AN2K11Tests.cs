using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Xunit;
using Transaction = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.AN2K11;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>001 AN2K11CL started as a user starts it, then 012's parsing rules through AN2K11.Process.</summary>
    public class AN2K11Tests : IDisposable
    {
        private static readonly string Data = Path.GetFullPath(Path.Combine("data", "an2k11"));
        private readonly string _out = Path.Combine(Path.GetTempPath(), "an2k11_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_out)) Directory.Delete(_out, true);
        }

        /// <summary>Runs the program (under mono when the tests do) and returns its console output.</summary>
        private static string Run(string stdin, params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AN2K11CL.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            string argLine = string.Join(" ", args.Select(a => "\"" + a + "\""));
            var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + argLine : argLine)
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true
            };
            using (var p = Process.Start(info))
            {
                p.StandardInput.Write(stdin);
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        private string[] OutFiles(string pattern) => Directory.GetFiles(_out, pattern, SearchOption.AllDirectories);

        private string Summary() => File.ReadAllText(OutFiles("Summary.txt").Single());

        private static Transaction Check(byte[] bytes)
        {
            var an2k = new Transaction(bytes, null) { FilePath = "x.an2" };
            an2k.Process();
            return an2k;
        }

        private static byte[] File_(string name) => File.ReadAllBytes(Path.Combine(Data, name));

        private static byte[] Replace(byte[] bytes, string from, string to) =>
            Encoding.ASCII.GetBytes(Encoding.ASCII.GetString(bytes).Replace(from, to));

        [Fact]
        public void FolderRunWritesSummaryAndBothLogsPerFile()
        {
            Run("", "-t", "-x", "-f", Path.Combine(Data, "run"), _out);

            string summary = Summary();
            Assert.Contains("Total Number of Files Tested: 2", summary);
            Assert.Contains("Total Number of Files Pass: 1", summary);
            Assert.Contains("Total Number of Files Fail: 1", summary);
            Assert.True(summary.IndexOf("good.an2") < summary.IndexOf("Failing Files:"));
            Assert.True(summary.IndexOf("badlen.an2") > summary.IndexOf("Failing Files:"));
            Assert.Equal(2, OutFiles("*.an2.log").Length);
            Assert.Equal(2, OutFiles("*.an2.xml").Length);
            Assert.Contains("Overall Transaction Results: Pass", File.ReadAllText(OutFiles("good.an2.log").Single()));
        }

        [Fact]
        public void SingleFileIsTestedWhateverTheFolderHolds()
        {
            Run("", "-t", Path.Combine(Data, "run", "badlen.an2"), Directory.CreateDirectory(_out).FullName);

            Assert.Contains("Total Number of Files Tested: 1", Summary());
            Assert.Contains("Overall Transaction Results: Fail", File.ReadAllText(OutFiles("badlen.an2.log").Single()));
            Assert.Empty(OutFiles("good.an2.log"));
        }

        [Fact]
        public void SortingPutsLogsAndInputCopiesIntoPassAndFail()
        {
            Run("", "-t", "-o", "-c", "-f", Path.Combine(Data, "run"), _out);

            Assert.Equal("Pass", Path.GetFileName(Path.GetDirectoryName(OutFiles("good.an2.log").Single())));
            Assert.Equal("Fail", Path.GetFileName(Path.GetDirectoryName(OutFiles("badlen.an2.log").Single())));
            string copy = OutFiles("badlen.an2").Single();
            Assert.Contains(Path.DirectorySeparatorChar + "SortedInput" + Path.DirectorySeparatorChar, copy);
            Assert.Equal("Fail", Path.GetFileName(Path.GetDirectoryName(copy)));
        }

        [Fact]
        public void WithoutArgumentsItAsksForEachValue()
        {
            Directory.CreateDirectory(_out);
            string output = Run(Path.Combine(Data, "run", "good.an2") + "\n" + _out + "\ny\nn\n");

            Assert.Contains("Please specify the input directory or file", output);
            Assert.Contains("Generate XML output logs?", output);
            Assert.Contains("Total Number of Files Pass: 1", Summary());
            Assert.Single(OutFiles("good.an2.log"));
            Assert.Empty(OutFiles("*.xml"));
        }

        [Fact]
        public void HelpFlagShowsUsageAndTestsNothing()
        {
            string output = Run("", "-h", Path.Combine(Data, "run"), _out);

            Assert.Contains("Single File Syntax", output);
            Assert.False(Directory.Exists(_out));
        }

        [Fact]
        public void BatchReportPointsAtTheLogItWrote()
        {
            // As 004's batch test joins 012: process, write the text log, report on it.
            string path = Path.Combine(Data, "run", "good.an2");
            var an2k = new Transaction(FileIO.Read(path), path);
            an2k.Process();
            string log = FileIO.TextOutput(path, _out, "stamp", an2k.ToString());
            var report = an2k.MakeReport(log);

            Assert.Equal(log, report.FilePath);
            Assert.Contains("Overall Transaction Results: Pass", File.ReadAllText(report.FilePath));
            var cnt = an2k.Records[0].GetFirstOccurrenceByNumber(3);
            Assert.Equal(new[] { "1", "1", "2", "00" }, cnt.InformationItems.Select(item => item.DataString));
        }

        [Fact]
        public void RecordLengthsMustAddUpToTheFileSize()
        {
            var an2k = Check(File_("run/badlen.an2"));

            Assert.Contains(an2k.Table.Results, r => r.Test.StartsWith("Size of File") && r.Results == eResult.Error);
            Assert.Empty(an2k.Records);
            Assert.Equal(eOverallResult.Fail, an2k.OverallResult);

            // A file cut off right after the '.' or the ':' of the next tag fails instead of throwing.
            foreach (int cut in new[] { "2.".Length, "2.001:".Length })
                Assert.Equal(eOverallResult.Fail, Check(File_("run/good.an2").Take(131 + cut).ToArray()).OverallResult);
        }

        [Fact]
        public void ContentRecordCountMustMatchTheRecordsThatFollow()
        {
            // CRC 2 but one record listed and present: 1.003 and the transaction count both fail.
            var an2k = Check(Replace(File_("run/good.an2"), "1.003:1\u001f1", "1.003:1\u001f2"));

            var crc = an2k.Records[0].GetFirstOccurrenceByNumber(3).SubFields[0].InformationItems[1];
            Assert.Contains(crc.Results, r => r.Test == "1.003-CRC-Matches Subfields" && r.Results == eResult.Error);
            Assert.Contains(an2k.Results, r => r.Test == "1.003-CRC-Transaction Record Count" && r.Results == eResult.Error);
            Assert.Equal(eOverallResult.Fail, an2k.OverallResult);
        }

        [Fact]
        public void SeparatorsSplitFieldsSubfieldsAndItems()
        {
            var good = Check(File_("run/good.an2")).Records[0];
            var cnt = good.GetFirstOccurrenceByNumber(3);
            Assert.Equal(new[] { 2, 2 }, cnt.SubFields.Select(sf => sf.InformationItems.Count));
            Assert.Equal(10, good.Fields.Count);

            // A US where the GS between 1.004 and 1.005 belongs joins them into one field of two items.
            var joined = Check(Replace(File_("run/good.an2"), "CAR\u001d1.005", "CAR\u001f1.005")).Records[0];
            Assert.Equal(2, joined.GetFirstOccurrenceByNumber(4).SubFields[0].InformationItems.Count);
            Assert.Null(joined.GetFirstOccurrenceByNumber(5));
            Assert.Equal(eOverallResult.Fail, joined.OverallResult);
        }

        [Fact]
        public void BinaryRecordLengthIsReadFromItsFirstFourBytes()
        {
            var an2k = Check(File_("type4.an2"));

            Assert.Equal(new uint[] { 4, 20 }, new[] { an2k.Table.Contents[2].RecordType, an2k.Table.Contents[2].Length });
            Assert.Contains(an2k.Table.Results, r => r.Test.StartsWith("Size of File") && r.Results == eResult.Ok);
            Assert.Equal(3, an2k.Records.Count);
        }

        [Fact]
        public void MissingMandatoryFieldFailsTheRecord()
        {
            var an2k = Check(File_("nodat.an2"));

            Assert.Contains(an2k.Records[0].Results, r => r.Message == "Field 1.005 Present" && r.Results == eResult.Error);
            Assert.Equal(eOverallResult.Fail, an2k.Records[0].OverallResult);
            Assert.Equal(eOverallResult.Fail, an2k.OverallResult);
        }

        [Fact]
        public void EachOcclusionSubfieldIsCountedAgainstItsPairs()
        {
            // 17.037 holds two occlusions of nine items each: the first rightly gives 3 pairs, the second wrongly 4.
            string neo = "17.001:63\u001d17.002:00\u001d17.037:1\u001fL\u001f3\u001f1\u001f1\u001f2\u001f2\u001f3\u001f3" +
                "\u001e1\u001fL\u001f4\u001f1\u001f1\u001f2\u001f2\u001f3\u001f3";
            var an2k = Check(Replace(Replace(Replace(File_("run/good.an2"), "2.001:30\u001d2.002:00\u001d2.003:HELLO", neo),
                "\u001e2\u001f00", "\u001e17\u001f00"), "1.001:131", "1.001:132"));

            var counts = an2k.Records[1].GetFirstOccurrenceByNumber(37).Results.Where(r => r.Test == "17.037-InfoItemCount");
            Assert.Equal(new[] { eResult.Ok, eResult.Warning }, counts.Select(r => r.Results).ToArray());

            // 14.025's pairs (1,1) (2,2) (1,1) repeat a vertex: one failure, and no pass beside it.
            string aseg = "14.001:43\u001d14.002:00\u001d14.025:2\u001f3\u001f1\u001f1\u001f2\u001f2\u001f1\u001f1";
            var type14 = Check(Replace(Replace(Replace(File_("run/good.an2"), "2.001:30\u001d2.002:00\u001d2.003:HELLO", aseg),
                "\u001e2\u001f00", "\u001e14\u001f00"), "1.001:131", "1.001:132"));
            var unique = type14.Records[1].GetFirstOccurrenceByNumber(25).SubFields[0].Results.Where(r => r.Test == "14.025-ASEG Vertices Unique");
            Assert.Equal(new[] { eResult.Error }, unique.Select(r => r.Results).ToArray());
        }

        [Fact]
        public void FieldFailureRisesToRecordAndTransaction()
        {
            Assert.Equal(eOverallResult.Pass, Check(File_("run/good.an2")).OverallResult);
            // A Type-20 record whose 20.998 places it at 38 53 0 N, 77 2 0 W: zero seconds are valid.
            string geo = "20.001:52\u001d20.002:00\u001d20.998:\u001f38\u001f53\u001f0\u001f-77\u001f2\u001f0" + new string('\u001f', 8);
            var type20 = Replace(Replace(Replace(File_("run/good.an2"), "2.001:30\u001d2.002:00\u001d2.003:HELLO", geo),
                "\u001e2\u001f00", "\u001e20\u001f00"), "1.001:131", "1.001:132");
            Assert.Equal(eOverallResult.Pass, Check(type20).OverallResult);
            // 10.023 names the photo source "UNKNOWN PHOTO", a Table 61 code.
            var type10 = Replace(Replace(Replace(File_("run/good.an2"), "2.001:30\u001d2.002:00\u001d2.003:HELLO", "10.001:42\u001d10.002:00\u001d10.023:UNKNOWN PHOTO\u001f"),
                "\u001e2\u001f00", "\u001e10\u001f00"), "1.001:131", "1.001:132");
            Assert.Equal(eOverallResult.Pass, Check(type10).Records[1].GetFirstOccurrenceByNumber(23).OverallResult);

            var an2k = Check(Replace(File_("run/good.an2"), "1.002:0500", "1.002:0400"));
            var ver = an2k.Records[0].GetFirstOccurrenceByNumber(2);
            Assert.Equal(eOverallResult.Fail, ver.OverallResult);
            Assert.Equal(eOverallResult.Fail, an2k.Records[0].OverallResult);
            Assert.Equal(eOverallResult.Pass, an2k.Records[1].OverallResult);
            Assert.Equal(eOverallResult.Fail, an2k.OverallResult);
        }
    }
}
