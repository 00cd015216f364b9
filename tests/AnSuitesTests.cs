using System;
using System.IO;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using Xunit;
using NiemCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Cts.NiemCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>The AN suites 020-023 as 003 creates them (Activator.CreateInstance on the suite type), then Process or Parse and Test.</summary>
    public class AnSuitesTests : IDisposable
    {
        private static readonly string Data = Path.GetFullPath(Path.Combine("data", "suites"));
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string _variant = Path.Combine(Path.GetTempPath(), "ansuite_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (File.Exists(_variant)) File.Delete(_variant);
        }

        /// <summary>The sample with one text replaced (same length for traditional files, so the record lengths stay right).</summary>
        private string Variant(string file, string from, string to)
        {
            string text = File.ReadAllText(Path.Combine(Data, file), Encoding.ASCII);
            Assert.Contains(from, text);
            File.WriteAllText(_variant, text.Replace(from, to), Encoding.ASCII);
            return _variant;
        }

        private static IConformanceTestSuite Traditional(Type suite, string path)
        {
            var cts = (Library_AN.Cts.TraditionalCts)Activator.CreateInstance(suite, File.ReadAllBytes(path));
            cts.FileUnderTestPath = path;
            cts.Process();
            return cts;
        }

        /// <summary>Parse then Test, the order a host that only knows IConformanceTestSuite uses.</summary>
        private static IConformanceTestSuite Niem(Type suite, string schema, string path)
        {
            var cts = (NiemCts)Activator.CreateInstance(suite, Path.Combine(Bin, "Schema", schema, "melmelin.xsd"), path);
            Assert.True(cts.ParseFileAsTransaction());
            cts.Test();
            return cts;
        }

        [Theory]
        [InlineData(typeof(CTS.AN2K11.AN2K11), "an2k11_good.an2", "MELMELIN 1-2011 Traditional")]
        [InlineData(typeof(CTS.AN2K13.AN2K13), "an2k13_good.an2", "Update: 2013 Traditional")]
        public void TraditionalConformantTransactionPasses(Type suite, string file, string standard)
        {
            var cts = Traditional(suite, Path.Combine(Data, file));
            Assert.Equal(eOverallResult.Pass, cts.OverallResult);
            Assert.Contains(standard, cts.CtsName);
            string report = cts.PrintResultsReport(false);
            Assert.Contains("Type of Transaction: CAR", report);
            Assert.Contains(cts.FileUnderTest_SHA2_512_Hash, report);
            Assert.Equal(cts.FileUnderTest_SHA2_512_Hash, cts.DataUnderTest_SHA2_512_Hash);
            Report made = cts.MakeReport(file);
            Assert.Equal(0, made.NumberOfErrorTests);
        }

        [Fact]
        public void An2k11WrongCntFails()
        {
            // 1.003 says the Type-1 record is followed by two records; only the Type-2 record is there.
            var cts = Traditional(typeof(CTS.AN2K11.AN2K11), Variant("an2k11_good.an2", "1.003:1\u001f1", "1.003:1\u001f2"));
            Assert.Equal(eOverallResult.Fail, cts.OverallResult);
            Assert.Contains("Content", cts.PrintResultsReport(true));
        }

        [Fact]
        public void An2k13InvalidVersionCodeFails()
        {
            // 1.002 must read 0501 in a 2013 transaction; 0500 is the 2011 code.
            var cts = Traditional(typeof(CTS.AN2K13.AN2K13), Variant("an2k13_good.an2", "1.002:0501", "1.002:0500"));
            Assert.Equal(eOverallResult.Fail, cts.OverallResult);
            Assert.Contains("1.002", cts.PrintResultsReport(true));
        }

        [Theory]
        [InlineData(typeof(CTS.AN2K11_XML.AN2K11_Xml), "AN2K11_XML", "an2k11xml_good.xml")]
        [InlineData(typeof(CTS.AN2K13_XML.AN2K13_Xml), "AN2K13_XML", "an2k13xml_good.xml")]
        public void NiemConformantTransactionPassesAndMissingRecordFails(Type suite, string schema, string file)
        {
            var good = Niem(suite, schema, Path.Combine(Data, file));
            Assert.Equal(eOverallResult.Pass, good.OverallResult);
            Assert.Contains("Type of Transaction: CAR", good.PrintResultsReport(false));

            // Only the Type-1 record: the required additional record is missing, and the content summary names a record that is absent.
            string text = File.ReadAllText(Path.Combine(Data, file));
            int from = text.IndexOf("  <melmelin:PackageDescriptiveTextRecord>", StringComparison.Ordinal);
            int to = text.IndexOf("</melmelin:PELSALIOBiometricInformationExchangePackage>", StringComparison.Ordinal);
            File.WriteAllText(_variant, text.Remove(from, to - from));
            var bad = Niem(suite, schema, _variant);
            Assert.Equal(eOverallResult.Fail, bad.OverallResult);
            Assert.Contains("Required", bad.PrintResultsReport(true));
        }

        [Fact]
        public void NiemSchemaRejectsAnUndeclaredRecord()
        {
            var cts = Niem(typeof(CTS.AN2K13_XML.AN2K13_Xml), "AN2K13_XML",
                Variant("an2k13xml_good.xml", "melmelin:PackageDescriptiveTextRecord>", "melmelin:PackageTextRecord>"));
            Assert.Contains(cts.Results, r => r.Test.Contains("Schema Validation") && r.Results == eResult.Error);
        }
    }
}
