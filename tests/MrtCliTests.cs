using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using Xunit;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>Program 005 started as a user starts it, then 017's MRT rules through TraditionalTransactionMrt.</summary>
    public class MrtCliTests : IDisposable
    {
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        private static readonly string Cli = Path.Combine(Data, "mrtcli");
        private readonly string _out = Path.Combine(Path.GetTempPath(), "mrtcli_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_out)) Directory.Delete(_out, true);
        }

        /// <summary>Runs 005 on a configurations file with logs and results in the temp folder, opening nothing.</summary>
        private string Run(string stdin, string config, params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.CLI.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var all = new[] { "-cpath", Path.Combine(Data, config), "-q", "-noestamp", "-nosstamp", "-edir", _out, "-sdir", _out, "-rdir", Path.Combine(_out, "r") }.Concat(args);
            string argLine = string.Join(" ", all.Select(a => "\"" + a + "\""));
            var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + argLine : argLine)
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true
            };
            using (var p = Process.Start(info))
            {
                p.StandardInput.Write(stdin);
                p.StandardInput.Close();
                string err = p.StandardError.ReadToEndAsync().Result;
                string output = p.StandardOutput.ReadToEnd() + err;
                p.WaitForExit();
                return output;
            }
        }

        private string[] Files(string pattern) => Directory.Exists(_out) ? Directory.GetFiles(_out, pattern, SearchOption.AllDirectories) : new string[0];

        private string Text(string pattern) => File.ReadAllText(Files(pattern).Single());

        [Fact]
        public void TableCheckWritesSummaryOrErrorLogAndTestsOnlyWhenForced()
        {
            string output = Run("", "mrt/bad_reference.xml", "-tpath", Path.Combine(Cli, "good.an2"));
            Assert.Contains("please correct the MRT errors", output);
            Assert.Contains("TOTFields", Text("_ErrorLog_bad_reference.txt"));
            Assert.Empty(Files("_BatchResultsSummary.txt"));

            Run("", "mrt/bad_reference.xml", "-f", "-tpath", Path.Combine(Cli, "good.an2"));
            Assert.Single(Files("_BatchResultsSummary.txt"));

            Run("", "mrt/configurations.xml", "-tpath", Path.Combine(Cli, "good.an2"));
            Assert.Contains("AGENCY", Text("_SummaryLog_configurations.txt"));
            Assert.Empty(Files("_ErrorLog_configurations.txt"));

            // A config chosen for the summary, then again with a document list: the list narrows it.
            Run("", "mrt/configurations.xml", "-sconfig", "AGENCY", "-sconfigdocs", "AGENCY", "LookupCodes");
            Assert.Contains("lookupcodes", Text("_SummaryLog_configurations_(1).txt"));
        }

        [Fact]
        public void ConformanceRunWritesTextXmlAndSummaryWithPassAndFailPerFile()
        {
            Run("", "mrt/configurations.xml", "-tconfig", "AGENCY", "-tpath", Path.Combine(Cli, "good.an2"), "-tpath", Path.Combine(Cli, "bad.an2"));

            string batch = Text("_BatchResultsSummary.txt");
            Assert.Contains("Configurations Tested (1)", batch);
            Assert.Contains("Total Number of Passing Files: 1", batch);
            Assert.Contains("Total Number of Failing Files: 1", batch);
            Assert.Contains("Result: Pass", Text("good.an2_ResultsSummary.txt"));
            Assert.Contains("Overall Result: Fail", Text("bad.an2.txt"));
            Assert.EndsWith("</TraditionalTransactionMrt>", Text("good.an2.xml").Trim());
        }

        [Fact]
        public void NiemXmlFilesAreTestedAgainstXmlFieldDefinitions()
        {
            Run("", "mrtcli/configurations.xml", "-tconfig", "NIEM", "-tpath", Path.Combine(Cli, "good.xml"), "-tpath", Path.Combine(Cli, "bad.xml"));

            Assert.Contains("Overall Result: Pass", Text("good.xml.txt"));
            string bad = Text("bad.xml.txt");
            Assert.Contains("(X)| Test Name      | [1.004][1/TOT]-CodeTable", bad);
            Assert.Contains("(X)| Test Name      | [2.002][2/IDC]-DataType", bad);
            Assert.EndsWith("</NiemCtsMrt>", Text("good.xml.xml").Trim());
        }

        [Fact]
        public void NiemTransactionTypeIsFoundNestedAndItsRecordSetChecked()
        {
            // good.xml with a second Type-2 record; TOT CAR allows one.
            string good = File.ReadAllText(Path.Combine(Cli, "good.xml")), two = Path.Combine(_out, "two.xml");
            int start = good.IndexOf("  <itl:PackageDescriptiveTextRecord>"), end = good.IndexOf("</itl:PELSALIO");
            Directory.CreateDirectory(_out);
            File.WriteAllText(two, good.Insert(end, good.Substring(start, end - start)));
            Run("", "mrtcli/configurations.xml", "-tconfig", "NIEM", "-tpath", two);

            string text = Text("two.xml.txt");
            Assert.Contains("Type of Transaction: CAR", text);
            Assert.Contains("(?)| Test Name      | Record[2]-TOTRecord-Record_Max", text);
        }

        [Fact]
        public void OutputFlagsAndLevel2ExclusionShapeTheRun()
        {
            Run("", "mrtcli/configurations.xml", "-tconfig", "DEP", "-nolevel2", "-noxml", "-norsum", "-tpath", Path.Combine(Cli, "dep.an2"));

            Assert.Contains("Overall Result: Pass", Text("dep.an2.txt"));
            Assert.Empty(Files("*.xml"));
            Assert.Empty(Files("*Summary.txt"));
        }

        [Fact]
        public void PromptReadsARoundOfFlagsThenExit()
        {
            string round = "-qr -notext -noxml -tconfig DEP -rdir \"" + Path.Combine(_out, "round") + "\" -tpath \"" + Path.Combine(Cli, "dep.an2") + "\"\nexit\n";
            string output = Run(round, "mrtcli/configurations.xml", "-tprompt");

            Assert.Equal(2, output.Split(new[] { "To exit, enter \"exit\"" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Overall Result: Fail", Text("_BatchResultsSummary.txt"));
            Assert.StartsWith(Path.Combine(_out, "round"), Files("_BatchResultsSummary.txt").Single());

            // A round without level 2, then a round with it: the second tests level 2 again.
            string rounds = round.Replace("round", "round1").Replace("-qr", "-qr -nolevel2").Replace("\nexit\n", "\n") + round.Replace("round", "round2");
            Run(rounds, "mrtcli/configurations.xml", "-tprompt");
            Assert.Contains("Overall Result: Pass", File.ReadAllText(Files("_BatchResultsSummary.txt").Single(f => f.StartsWith(Path.Combine(_out, "round1")))));
            Assert.Contains("Overall Result: Fail", File.ReadAllText(Files("_BatchResultsSummary.txt").Single(f => f.StartsWith(Path.Combine(_out, "round2")))));
        }

        [Fact]
        public void InformationFlagsAndBadInputGiveTheProgramsOwnText()
        {
            Assert.Contains("DISCLAIMER", Run("", "mrt/configurations.xml", "-about"));
            Assert.Contains("CHANGE LOG", Run("", "mrt/configurations.xml", "-changelog"));
            Assert.Contains("-tprompt", Run("", "mrt/configurations.xml", "-h"));
            Assert.Empty(Files("_BatchResultsSummary.txt"));
            Assert.Contains("Parameter at position 11 is invalid (-bogus).", Run("", "mrt/configurations.xml", "-bogus"));

            Run("", "missing.xml");
            Assert.Contains("could not be found", Text("_ErrorLog_missing.txt"));
        }

        private static string Test(string config, string file, Func<string, string> edit = null)
        {
            var reader = new ANSI_PELSALIO_MRT_Reader(Path.Combine(Cli, "configurations.xml"));
            reader.ParseTables();
            string data = File.ReadAllText(Path.Combine(Cli, file), Encoding.ASCII);
            var tx = new TraditionalTransactionMrt(reader.MrtConfigs.Single(c => c.GetName() == config), Encoding.ASCII.GetBytes(edit == null ? data : edit(data)));
            tx.Parse();
            tx.Test();
            return tx.PrintResultsReport(true) + tx.OverallResult;
        }

        [Fact]
        public void FieldsAreCheckedForOccurrenceDependencyAndValue()
        {
            Assert.EndsWith(eOverallResult.Pass.ToString(), Test("TRAD", "good.an2"));

            // Type-2 without its mandatory IDC: the record's MinOccur and CondCode tests fail.
            string noIdc = Test("TRAD", "good.an2", d => d.Replace("2.001:18\u001d2.002:00\u001c", "2.001:8\u001c"));
            Assert.Contains("[2.002][2/IDC]-MinOccur", noIdc);
            Assert.Contains("[2.002][2/IDC]-CondCode", noIdc);

            // 2.003 requires 2.004 in DEP; its absence rule names a Type-1 field no record holds, and its value rule holds.
            string dep = Test("DEP", "dep.an2");
            Assert.Contains("[2.003][2/NAM]-DependPresenceReq-2/DOB", dep);
            Assert.DoesNotContain("DependValueOpt", dep);

            // Version outside 0500..0600 and a TOT missing from the TOT code table.
            string bad = Test("TRAD", "bad.an2");
            Assert.Contains("[1.002][1/VER]-ValueRange", bad);
            Assert.Contains("[1.004][1/TOT]-CodeTable", bad);
            Assert.EndsWith(eOverallResult.Fail.ToString(), bad);
        }
    }
}
