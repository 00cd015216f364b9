using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XMLFormatConverter.Interfaces;
using Xunit;
using Ed2 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.ISO_IEC_19794_14;
using Ed3 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.ISO_IEC_19794_14_ed3;
using Fir = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.ISO_IEC_19794_4;
using CmfToEd2 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CS.XML.CMF_3_3_R11_To_ISO_IEC_19794_14_2022.CMF_3_3_R11_To_ISO_IEC_19794_14_ed2;
using CmfToEd3 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CS.XML.CMF_3_3_R11_To_ISO_IEC_19794_14_2022.CMF_3_3_R11_To_ISO_IEC_19794_14_ed3;
using Ed2ToEd3 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CS.XML.ISO_IEC_19794_14_Ed2_to_Ed3.ISO_IEC_19794_14_Ed2_to_Ed3;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    public class XmlModulesTests : IDisposable
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Data = Path.Combine(Bin, "data", "xmlmodules");
        readonly string _out = Path.Combine(Path.GetTempPath(), "xmlmodules_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_out)) Directory.Delete(_out, true);
        }

        // The way 006 runs a module: Process with the Schemas folder beside the modules.
        static IXmlDataFormat Test(Type module, string xmlPath)
        {
            var tester = (IXmlDataFormat)Activator.CreateInstance(module);
            tester.Process(Path.Combine(Bin, "Schemas"), xmlPath);
            return tester;
        }

        static string[] FailedTests(IXmlDataFormat tester) => tester.GetAllElements()
            .SelectMany(e => e.Results).Where(r => r.Results >= eResult.Error).Select(r => r.Test).ToArray();

        [Theory]
        [InlineData(typeof(Ed3), "ed3", "R-001", "R-004", "R-308", "R-352")]
        [InlineData(typeof(Ed2), "ed2", "R-001", "R-004", "R-093", "R-352", "R-308")]
        [InlineData(typeof(Fir), "fir", "XML Schema Validation", "X1 ", "X8 ")]
        public void ConformantRecordPassesAndBrokenOneFailsWithTheModulesRules(Type module, string name, params string[] rules)
        {
            var ok = Test(module, Path.Combine(Data, name + "_ok.xml"));
            Assert.Equal(eOverallResult.Pass, ok.OverallResult);
            Assert.Empty(FailedTests(ok));
            // ed2_ok's locus header leaves out AnalyzedBy, which is optional.
            Assert.DoesNotContain(((XML.Classes.Element)ok).GetMissingMandatoryElements(), m => m.Contains("AnalyzedBy"));

            string file = Path.Combine(Data, name + "_bad.xml");
            var bad = Test(module, file);
            Assert.Equal(eOverallResult.Fail, bad.OverallResult);
            string[] failed = FailedTests(bad);
            Assert.All(rules, rule => Assert.Contains(failed, t => t.Contains(rule)));

            string log = FileIO.TextOutput(file, _out, "t", bad.ToStringCompactAsync().Result);
            var report = bad.MakeReport(file, log);
            Assert.Equal(eOverallResult.Fail, report.OverallResult);
            Assert.True(report.NumberOfErrorTests + report.NumberOfCriticalTests >= rules.Length);
            Assert.Contains(rules[1], File.ReadAllText(log));

            string html = Path.Combine(_out, "report.html");
            File.WriteAllText(html, bad.ToHtml());
            Assert.Contains(rules[2], File.ReadAllText(html));
            Assert.Contains(rules[0], bad.ToStringAsync().Result + bad.GetTestSummary());
        }

        [Fact]
        public void MalformedDatesAndAbsentOptionalDatesDoNotStopTheDnaRun()
        {
            // ed3_bad has a pedigree whose DateMissingPersonDisappeared is not a date and a
            // malformed DateAndTimeOfAnalysis: R-353..355 skip them instead of throwing; a
            // pedigree without the date gets no R-353..355 result at all.
            var bad = Test(typeof(Ed3), Path.Combine(Data, "ed3_bad.xml"));
            Assert.DoesNotContain(bad.GetAllElements().SelectMany(e => e.Results), r => Regex.IsMatch(r.Test, "R-35[345]"));
            Assert.Contains(FailedTests(bad), t => t.Contains("R-083"));
        }

        // cmf.xml holds a convicted-offender and a forensic specimen; ed2_ok.xml a SingleSourceStain
        // profile, a RepresentationSource value that ed3 names otherwise.
        [Theory]
        [InlineData(typeof(CmfToEd2), "cmf.xml", typeof(Ed2))]
        [InlineData(typeof(CmfToEd3), "cmf.xml", typeof(Ed3))]
        [InlineData(typeof(Ed2ToEd3), "ed2_ok.xml", typeof(Ed3))]
        public void ConvertedDocumentPassesTheTargetTester(Type converterType, string input, Type target)
        {
            var converter = (IXmlFormatConverter)Activator.CreateInstance(converterType);
            converter.Convert(Path.Combine(Bin, "XSLTs"), Path.Combine(Data, input));
            Assert.Equal(eOverallResult.Pass, converter.OverallResult);

            string converted = Path.Combine(Directory.CreateDirectory(_out).FullName, "converted.xml");
            File.WriteAllText(converted, converter.ToString());
            var tester = Test(target, converted);
            Assert.Equal(eOverallResult.Pass, tester.OverallResult);
            Assert.Empty(FailedTests(tester));
            Assert.DoesNotContain(tester.GetAllElements(), e => e.GetType().Name == "UndefinedElement");

            if (input == "cmf.xml")
            {
                // 008/019 hand the stylesheet the stamp and the bare file name.
                Assert.Matches(@"<TransactionId>\d{18}</TransactionId>", converter.ToString());
                Assert.Contains("Converted from cmf.xml", converter.ToString());
                Assert.Contains("<LocusMarker>FGA</LocusMarker>", converter.ToString());
            }
            else
            {
                // 009 keeps non-ASCII text under a utf-8 declaration; a folder without its stylesheet fails and drops the output.
                Assert.Contains("<OrganizationCode>LÄB1</OrganizationCode>", converter.ToString());
                Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", converter.ToString());
                Assert.ThrowsAny<IOException>(() => converter.Convert(Data, Path.Combine(Data, input)));
                Assert.Equal(eOverallResult.Fail, converter.OverallResult);
                Assert.Equal(string.Empty, converter.ToString());
            }
        }

        [Fact]
        public void ConversionWhoseOutputIsNoXmlDocumentFails()
        {
            // The CMF stylesheet matches no ed2 root, so its built-in rules write only the text.
            var converter = (IXmlFormatConverter)Activator.CreateInstance(typeof(CmfToEd2));
            converter.Convert(Path.Combine(Bin, "XSLTs"), Path.Combine(Data, "ed2_ok.xml"));
            Assert.Equal(eOverallResult.Fail, converter.OverallResult);
        }

        [Theory]
        [InlineData(typeof(Ed2), "ed-2")]
        [InlineData(typeof(Ed3), "ed-3")]
        public void OnlyDataBlocksHoldingLociOrMitoFragmentsCountForR097AndR098(Type module, string edition)
        {
            string file = Path.Combine(Directory.CreateDirectory(_out).FullName, "blocks.xml");
            File.WriteAllText(file, File.ReadAllText(Path.Combine(Data, "blocks.xml")).Replace("ed-2", edition));
            var representations = Test(module, file).GetAllElements().Where(e => e.GetType().Name == "Representation")
                .Select(e => e.Results.Where(r => Regex.IsMatch(r.Test, "R-09[78]")).Select(r => r.Results).ToArray()).ToArray();
            Assert.Equal(new[] { eResult.Ok, eResult.Ok }, representations[0]);
            Assert.Equal(new[] { eResult.Error, eResult.Ok }, representations[1]);
        }
    }
}
