using System.IO;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN.Charts;
using Xunit;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>
    /// 003's Controller (its window needs WPF) loads the suites from the folder of its own assembly. 003's build puts
    /// 020-023 beside its executable; the test host may run the assembly from another folder, so they are copied there.
    /// The suites keep their testers in statics, so these run apart from the other tests.
    /// </summary>
    [Collection("AN suite statics")]
    public class BioCtsAnTests : System.IDisposable
    {
        private readonly System.Collections.Generic.List<string> _copies = new System.Collections.Generic.List<string>();

        /// <summary>The suites the test copied (where none stood before) are removed after it.</summary>
        public void Dispose()
        {
            _copies.ForEach(File.Delete);
        }

        [Fact]
        public void ControllerListsTheTraditionalAndXmlSuitesOfItsFolder()
        {
            var baseDir = System.AppDomain.CurrentDomain.BaseDirectory;
            var built = Path.Combine(baseDir, "..", "..", "..", "..", "DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN", "bin",
                new DirectoryInfo(baseDir).Parent!.Name, "net48");
            foreach (var dll in Directory.GetFiles(built, "DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.*.dll"))
            {
                var copy = Path.Combine(Path.GetDirectoryName(typeof(Controller).Assembly.Location)!, Path.GetFileName(dll));
                if (!File.Exists(copy)) _copies.Add(copy);
                File.Copy(dll, copy, true);
            }
            Controller.Instance();

            Assert.Equal(new[] { "(None)", "ANSI/PELSALIO-MELMELIN 1-2011 Traditional Encoding", "ANSI/PELSALIO-MELMELIN 1-2011 Update: 2013 Traditional Encoding" },
                Controller.ListTraditionalCts());
            Assert.Equal(new[] { "(None)", "ANSI/PELSALIO-MELMELIN 1-2011 Update: 2013 XML Encoding", "ANSI/PELSALIO-MELMELIN 1-2011 XML Encoding" },
                Controller.ListXmlCts());
            Assert.Equal(new[] { "(None)" }, Controller.ListTraditionalProfileCts());
        }

        /// <summary>The charts' statistics of a tested transaction whose 1.003 counts two records where one follows.</summary>
        [Fact]
        public void StatisticsCountErrorsPerRecordAndErrorsAndPassesPerField()
        {
            var good = Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine("data", "suites", "an2k11_good.an2")));
            var cts = new CTS.AN2K11.AN2K11(Encoding.ASCII.GetBytes(good.Replace("1.003:1\u001f1", "1.003:1\u001f2")));
            cts.Process();
            var stats = new EnhancedStatistics("bad.an2");
            stats.Scan(cts.Transaction);
            stats.PrepData();

            Assert.Equal(new[] { "Non Record Specific", "Record Type 1", "Record Type 2" }, stats.Records.Select(r => r.Record));
            Assert.Equal(new[] { 0, 1, 0 }, stats.Records.Select(r => r.NumberOfErrors));
            var cnt = stats.Fields.Single(f => f.Field == "1.003");
            Assert.Equal((1, 0), (cnt.NumberOfErrors, cnt.NumberOfPass));
            Assert.All(stats.Fields.Where(f => f != cnt), f => Assert.Equal((0, 1), (f.NumberOfErrors, f.NumberOfPass)));
        }
    }
}
