using System;
using System.IO;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using Xunit;
using NiemCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Cts.NiemCts;
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Cts.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>
    /// The AN suites 020-023 as 003 creates them (Activator.CreateInstance on the suite type), then Process, or Parse and
    /// Test. The suites keep their testers in statics, so these run apart from the other tests.
    /// </summary>
    [Collection("AN suite statics")]
    public class AnSuitesTests : IDisposable
    {
        private static readonly string Data = Path.GetFullPath(Path.Combine("data", "suites"));
        private readonly string _variant = Path.Combine(Path.GetTempPath(), "ansuite_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (File.Exists(_variant)) File.Delete(_variant);
        }

        /// <summary>The sample with one text replaced (same length in traditional files, so record lengths stay right).</summary>
        private string Variant(string file, string from, string to)
        {
            string text = File.ReadAllText(Path.Combine(Data, file), Encoding.ASCII);
            Assert.Contains(from, text);
            File.WriteAllText(_variant, text.Replace(from, to), Encoding.ASCII);
            return _variant;
        }

        private static TraditionalCts Traditional(Type suite, string path, bool process = true)
        {
            var cts = (TraditionalCts)Activator.CreateInstance(suite, File.ReadAllBytes(path));
            cts.FileUnderTestPath = path;
            if (process) cts.Process();
            else
            {
                cts.ParseFileAsTransaction();
                cts.Test();
            }
            return cts;
        }

        /// <summary>Parse then Test, as a host that holds the suite as IConformanceTestSuite does; the schema the suite ships.</summary>
        private static NiemCts Niem(Type suite, string path)
        {
            string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", suite.Namespace.Split('.').Last(), "melmelin.xsd");
            var cts = (NiemCts)Activator.CreateInstance(suite, schema, path);
            Assert.True(cts.ParseFileAsTransaction());
            cts.Test();
            return cts;
        }

        [Theory]
        [InlineData(typeof(CTS.AN2K11.AN2K11), "an2k11_good.an2", "MELMELIN 1-2011 Traditional")]
        [InlineData(typeof(CTS.AN2K13.AN2K13), "an2k13_good.an2", "Update: 2013 Traditional")]
        public void TraditionalConformantTransactionPasses(Type suite, string file, string name)
        {
            var cts = Traditional(suite, Path.Combine(Data, file));
            Assert.Equal(eOverallResult.Pass, cts.OverallResult);
            Assert.Contains(name, cts.CtsName);
            string report = cts.PrintResultsReport(false);
            Assert.Contains("Type of Transaction: CAR", report);
            Assert.Contains(cts.FileUnderTest_SHA2_512_Hash, report);
            Assert.Equal(cts.FileUnderTest_SHA2_512_Hash, cts.DataUnderTest_SHA2_512_Hash);
            Assert.Equal(0, cts.MakeReport(file).NumberOfErrorTests);
        }

        [Theory]
        // 1.003 lists two records after the Type-1 record; only the Type-2 record is there.
        [InlineData(typeof(CTS.AN2K11.AN2K11), "an2k11_good.an2", "1.003:1\u001f1", "1.003:1\u001f2", "1.003-CRC-Matches Subfields")]
        // 0500 is the 2011 version code; a 2013 transaction must say 0501.
        [InlineData(typeof(CTS.AN2K13.AN2K13), "an2k13_good.an2", "1.002:0501", "1.002:0500", "1.002-VER-Value")]
        public void TraditionalNonConformantTransactionFails(Type suite, string file, string from, string to, string test)
        {
            var cts = Traditional(suite, Variant(file, from, to));
            Assert.Equal(eOverallResult.Fail, cts.OverallResult);
            Assert.Contains(test, cts.PrintResultsReport(true));
            Assert.True(cts.MakeReport(file).NumberOfErrorTests > 0);
        }

        [Fact]
        public void ValueRangesFieldPresenceContentIdcsAndFingerPositions()
        {
            // Type-1, Type-2, a Type-14 (FGP 1, THPS 1, raw 10x10 image) and a Type-10 (POS F, no 10.021, a 10.200 UDF).
            string Errors(Type suite, string file, string from, string to) => Traditional(suite, Variant(file, from, to)).PrintResultsReport(true);
            var an2k11 = typeof(CTS.AN2K11.AN2K11);
            string good = Traditional(an2k11, Path.Combine(Data, "an2k11_images.an2")).PrintResultsReport(true);
            Assert.DoesNotContain("14.013-FGP-Value", good);
            Assert.DoesNotContain("10.020-CondCode Dependent-POA", good);
            // POS F: 10.021 must be absent.
            Assert.Contains("10.020-CondCode Dependent-POA", Errors(an2k11, "an2k11_images.an2", "10.200:", "10.021:"));
            Assert.Contains("14.009-THPS-Value", Errors(an2k11, "an2k11_images.an2", "14.009:1", "14.009:0"));
            // 1.003 lists IDCs the records do not hold.
            Assert.Contains("Transaction-Content-Matches-Records", Errors(an2k11, "an2k11_images.an2", "14\u001f1", "14\u001f2"));
            Assert.Contains("Transaction-Content-Matches-Records", Errors(typeof(CTS.AN2K13.AN2K13), "an2k13_good.an2", "2\u001f0", "2\u001f1"));
        }

        [Fact]
        public void ParseThenTestUsesTheSuitesOwnEditionTesters()
        {
            // The 2011 suite leaves its testers in the shared statics; the 2013 suite must use its own when only Test is called.
            Traditional(typeof(CTS.AN2K11.AN2K11), Path.Combine(Data, "an2k11_good.an2"));
            var cts = Traditional(typeof(CTS.AN2K13.AN2K13), Path.Combine(Data, "an2k13_good.an2"), false);
            Assert.Equal(eOverallResult.Pass, cts.OverallResult);
            Assert.Contains("1.001-LEN-Value-Dependent", cts.PrintResultsReport(false));
        }

        [Theory]
        [InlineData(typeof(CTS.AN2K11_XML.AN2K11_Xml), "an2k11xml_good.xml", "NIEM-Transaction-Required Records", eResult.Error)]
        [InlineData(typeof(CTS.AN2K13_XML.AN2K13_Xml), "an2k13xml_good.xml", "Required-Additional-Record", eResult.Critical)]
        public void NiemConformantTransactionPassesAndALoneType1Fails(Type suite, string file, string test, eResult expected)
        {
            IConformanceTestSuite good = Niem(suite, Path.Combine(Data, file));
            Assert.Equal(eOverallResult.Pass, good.OverallResult);
            Assert.Contains("Type of Transaction: CAR", good.PrintResultsReport(false));

            string text = File.ReadAllText(Path.Combine(Data, file));
            int from = text.IndexOf("  <melmelin:PackageDescriptiveTextRecord>", StringComparison.Ordinal);
            int to = text.IndexOf("</melmelin:PELSALIOBiometricInformationExchangePackage>", StringComparison.Ordinal);
            File.WriteAllText(_variant, text.Remove(from, to - from));
            var bad = Niem(suite, _variant);
            Assert.Equal(eOverallResult.Fail, bad.OverallResult);
            Assert.Contains(bad.TransactionUnderTest.Results, r => r.Test.EndsWith(test) && r.Results == expected);
        }

        [Fact]
        public void NiemRecordImagesAreTested()
        {
            // A 2013 Type-14 whose finger image holds FGP 25 (not a finger position).
            string records = "<melmelin:PackageFingerprintImageRecord><biom:RecordCategoryCode>14</biom:RecordCategoryCode><biom:ImageReferenceIdentification><nc:IdentificationID>1</nc:IdentificationID></biom:ImageReferenceIdentification>" +
                "<biom:FingerImpressionImage><biom:FingerPositionCode>25</biom:FingerPositionCode></biom:FingerImpressionImage></melmelin:PackageFingerprintImageRecord>";
            string end = "</melmelin:PELSALIOBiometricInformationExchangePackage>";
            string errors = Niem(typeof(CTS.AN2K13_XML.AN2K13_Xml), Variant("an2k13xml_good.xml", end, records + end)).PrintResultsReport(true);
            Assert.Contains("14.013-FGP-Value", errors);
            // A 2013 Type-10 whose face image bounding square has a six-digit bottom coordinate: it is field 10.014's BVC.
            records = "<melmelin:PackageFacialAndSMTImageRecord><biom:RecordCategoryCode>10</biom:RecordCategoryCode><biom:ImageReferenceIdentification><nc:IdentificationID>1</nc:IdentificationID></biom:ImageReferenceIdentification>" +
                "<biom:FaceImage><biom:FaceImageBoundingSquare><biom:SegmentBottomVerticalCoordinateValue>100000</biom:SegmentBottomVerticalCoordinateValue></biom:FaceImageBoundingSquare></biom:FaceImage></melmelin:PackageFacialAndSMTImageRecord>";
            errors = Niem(typeof(CTS.AN2K13_XML.AN2K13_Xml), Variant("an2k13xml_good.xml", end, records + end)).PrintResultsReport(true);
            Assert.Contains("10.014-BVC-", errors);
        }

        [Fact]
        public void NiemSchemaRejectsAnUndeclaredRecord()
        {
            var cts = Niem(typeof(CTS.AN2K13_XML.AN2K13_Xml),
                Variant("an2k13xml_good.xml", "melmelin:PackageDescriptiveTextRecord>", "melmelin:PackageTextRecord>"));
            Assert.Contains(cts.Results, r => r.Test == "NIEM-Schema Validation" && r.Results == eResult.Error);
            Assert.Equal(eOverallResult.Fail, cts.OverallResult);
        }

        [Fact]
        public void ReservedCharactersAreReportedAndLeftOut()
        {
            // U+001D (GS) is reserved; the suite reports it and tests the document without it.
            var cts = Niem(typeof(CTS.AN2K11_XML.AN2K11_Xml), Variant("an2k11xml_good.xml", "<nc:Date>", "<nc:Date>\u001d"));
            Assert.Contains(cts.Results, r => r.Test == "NIEM-Reserved Character Types" && r.Results == eResult.Warning);
            Assert.Equal(eOverallResult.Warning, cts.OverallResult);
        }

        [Fact]
        public void DocumentThatIsNotWellFormedIsCritical()
        {
            var cts = (NiemCts)Activator.CreateInstance(typeof(CTS.AN2K13_XML.AN2K13_Xml), null, Variant("an2k13xml_good.xml", "</nc:Date>", "</nc:Dat>"));
            Assert.False(cts.ParseFileAsTransaction());
            Assert.Contains(cts.Results, r => r.Test == "NIEM-Well Formed" && r.Results == eResult.Critical);
        }
    }
}
