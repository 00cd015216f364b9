using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCompressionAlgorithmCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;
using Xunit;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>013 An2K11_Xml as 004's XML batch drives it: the schema 013 ships, then Parse, Test and the report.</summary>
    public class AN2K11XmlTests : IDisposable
    {
        private static readonly string Schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", "exchange", "melmelin.xsd");
        private static readonly string Data = Path.GetFullPath(Path.Combine("data", "an2k11xml"));
        private readonly string _variant = Path.Combine(Path.GetTempPath(), "an2k11xml_" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly string _out = Path.Combine(Path.GetTempPath(), "an2k11xml_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (File.Exists(_variant)) File.Delete(_variant);
            if (Directory.Exists(_out)) Directory.Delete(_out, true);
        }

        private static An2K11_Xml Run(string file)
        {
            var xml = new An2K11_Xml(Schema, file);
            xml.Parse();
            xml.Test();
            return xml;
        }

        /// <summary>The conformant transaction with the last occurrence of one text replaced.</summary>
        private string Variant(string from, string to)
        {
            string text = File.ReadAllText(Path.Combine(Data, "conformant.xml"));
            int at = text.LastIndexOf(from, StringComparison.Ordinal);
            File.WriteAllText(_variant, text.Substring(0, at) + to + text.Substring(at + from.Length));
            return _variant;
        }

        [Fact]
        public void ConformantType1AndType14TransactionPasses()
        {
            string path = Path.Combine(Data, "conformant.xml");
            var xml = Run(path);
            string log = FileIO.TextOutput(path, _out, "stamp", xml.ToString());
            var report = xml.MakeReport(log);

            Assert.Equal(log, report.FilePath);
            Assert.Contains("Overall Result: Pass", File.ReadAllText(report.FilePath));
            Assert.Equal(eOverallResult.Pass, xml.OverallResults);
            Assert.Equal(2, xml.Transaction.RecordCount());
            Assert.Equal(0, report.NumberOfErrorTests + report.NumberOfCriticalTests);
            Assert.True(report.NumberOfPassingTests > 100);
            Assert.Contains("Type-14 Record: <melmelin:PackageFingerprintImageRecord>", xml.ToString());
        }

        [Fact]
        public void UnreadableSchemaThrowsInvalidSchemaException()
        {
            Assert.Throws<InvalidSchemaException>(() => new An2K11_Xml(Path.Combine(Data, "broken.xsd"), Path.Combine(Data, "conformant.xml")));
        }

        [Fact]
        public void DocumentBreakingTheSchemaFails()
        {
            const string end = "</melmelin:PELSALIOBiometricInformationExchangePackage>";
            var xml = Run(Variant(end, "<melmelin:PackageUnknownRecord/>" + end));

            Assert.Equal(eResult.Error, xml.Results.Single().Results);
            Assert.Equal(eOverallResult.Fail, xml.OverallResults);
        }

        [Fact]
        public void XmlOutputWritesSignatureFaceAndPalmprintElements()
        {
            const string end = "</melmelin:PELSALIOBiometricInformationExchangePackage>";
            const string records =
                "<melmelin:PackageSignatureImageRecord><biom:RecordCategoryCode>8</biom:RecordCategoryCode>" +
                "<biom:ImageHorizontalLineLengthPixelQuantity>10</biom:ImageHorizontalLineLengthPixelQuantity>" +
                "<biom:ImageVerticalLineLengthPixelQuantity>10</biom:ImageVerticalLineLengthPixelQuantity></melmelin:PackageSignatureImageRecord>" +
                "<melmelin:PackageFacialAndSMTImageRecord><biom:RecordCategoryCode>10</biom:RecordCategoryCode><biom:FaceImage>" +
                "<biom:FaceImageFeaturePointTierNumeric>1</biom:FaceImageFeaturePointTierNumeric>" +
                "<biom:ImageTransformationCode>1</biom:ImageTransformationCode></biom:FaceImage></melmelin:PackageFacialAndSMTImageRecord>" +
                "<melmelin:PackageLatentImageRecord><biom:RecordCategoryCode>13</biom:RecordCategoryCode><biom:PalmprintImage>" +
                "<biom:FingerprintImageImpressionCaptureCategoryCode>0</biom:FingerprintImageImpressionCaptureCategoryCode>" +
                "<biom:ImageCaptureDetail><biom:CaptureLocation><biom:LocationTwoDimensionalGeographicCoordinate>" +
                "<biom:GeodeticDatumCoordinateSystemName>WGS84</biom:GeodeticDatumCoordinateSystemName>" +
                "</biom:LocationTwoDimensionalGeographicCoordinate></biom:CaptureLocation></biom:ImageCaptureDetail>" +
                "</biom:PalmprintImage></melmelin:PackageLatentImageRecord>";
            var xml = Run(Variant(end, records + end));

            // 004's XML batch writes the XML log with this serializer.
            string written = FileIO.XmlOutput(FileIO.SetupXmlSerializer(new An2K11_Xml()), _variant, _out, "stamp", xml);

            Assert.NotEqual(string.Empty, written);
            Assert.Contains("GeodeticDatumCoordinateSystemNameBase", File.ReadAllText(written));
        }

        [Theory]
        [InlineData(Code15 + Idc15 + "<biom:Extra/>", "UserDefined")]
        [InlineData("<biom:Extra/>" + Code15 + Idc15, "Undefined")]
        public void UnknownPalmprintElementIsUserDefinedOnlyAfterCategoryAndReference(string children, string testTitle)
        {
            const string end = "</melmelin:PELSALIOBiometricInformationExchangePackage>";
            var xml = Run(Variant(end, "<melmelin:PackagePalmprintImageRecord>" + children + "</melmelin:PackagePalmprintImageRecord>" + end));
            var record = xml.Transaction.GetRecordsByName(Type15PackagePalmprintImageRecord.Info).Single();

            Assert.Equal(testTitle, record.Elements.Single(e => e.RootNode.Name == "biom:Extra").TestTitle);
        }

        [Fact]
        public void UserDefinedElementMakesTheTransactionWarn()
        {
            var xml = Run(Variant("</biom:ImageReferenceIdentification>", "</biom:ImageReferenceIdentification><biom:Extra/>"));

            Assert.Equal(eOverallResult.Warning, xml.OverallResults);
        }

        [Fact]
        public void UserDefinedDescriptiveDetailIsField2003InEveryParse()
        {
            const string end = "</melmelin:PELSALIOBiometricInformationExchangePackage>";
            string file = Variant(end, "<melmelin:PackageDescriptiveTextRecord><biom:RecordCategoryCode>2</biom:RecordCategoryCode>" + Idc15 +
                "<melmelin:UserDefinedDescriptiveDetail><nc:Note>x</nc:Note></melmelin:UserDefinedDescriptiveDetail></melmelin:PackageDescriptiveTextRecord>" + end);

            // 004's XML batch parses each file in the same process.
            Assert.Contains("2.003: <melmelin:UserDefinedDescriptiveDetail>", Run(file).ToString());
            Assert.Contains("2.003: <melmelin:UserDefinedDescriptiveDetail>", Run(file).ToString());
        }

        [Theory]
        [InlineData("10", false)]
        [InlineData("5", false)]
        [InlineData("3", true)]
        public void NegatedGreaterOrEqualHoldsOnlyBelowTheLimit(string value, bool holds)
        {
            var hll = Hll(value);

            Assert.Equal(holds, new CondElementValueCompare(ImageHorizontalLineLengthPixelQuantityBase.Info, hll, 1, 5u, true, true).Status);
            Assert.Equal(holds, new CondElementsValueCompare(ImageHorizontalLineLengthPixelQuantityBase.Info, ImageHorizontalLineLengthPixelQuantityBase.Info, hll, Hll("5"), 1, true, false, true).Status);
        }

        [Theory]
        [InlineData("10", false)]
        [InlineData("30", true)]
        public void NegatedMemberOfTablesHoldsOnlyOutsideEveryTable(string value, bool holds)
        {
            var tables = new List<Table<string>> { new Table<string>(TableType.Table, 1, new List<string> { "10" }), new Table<string>(TableType.Table, 2, new List<string> { "20" }) };

            Assert.Equal(holds, new CondElementValueMemberOfTables(ImageHorizontalLineLengthPixelQuantityBase.Info, Hll(value), tables, true).Status);
        }

        [Theory]
        [InlineData("1", eResult.Ok)]
        [InlineData("2", eResult.Warning)]
        [InlineData("5", eResult.Error)]
        public void Type4CompressionWarnsOnlyOnLegacyCodes(string code, eResult expected)
        {
            var document = new XmlDocument();
            document.LoadXml("<biom:ImageCompressionAlgorithmCode xmlns:biom=\"http://niem.gov/niem/biometrics/1.0\">" + code + "</biom:ImageCompressionAlgorithmCode>");
            var gca = new Type04_ImageCompressionAlgorithmCode(document.DocumentElement, 4);
            gca.Test();

            Assert.Equal(expected, gca.Results.Last().Results);
        }

        private static ImageHorizontalLineLengthPixelQuantityBase Hll(string value)
        {
            var document = new XmlDocument();
            document.LoadXml("<biom:ImageHorizontalLineLengthPixelQuantity xmlns:biom=\"http://niem.gov/niem/biometrics/1.0\">" + value + "</biom:ImageHorizontalLineLengthPixelQuantity>");
            return new ImageHorizontalLineLengthPixelQuantityBase(document.DocumentElement, 14);
        }

        private const string Code15 = "<biom:RecordCategoryCode>15</biom:RecordCategoryCode>";
        private const string Idc15 = "<biom:ImageReferenceIdentification><nc:IdentificationID>1</nc:IdentificationID></biom:ImageReferenceIdentification>";

        [Theory]
        [InlineData("<biom:ContentRecordQuantity>1<", "<biom:ContentRecordQuantity>2<", "Transaction-CRCEqualsRecordCount")]
        [InlineData("<nc:IdentificationID>0<", "<nc:IdentificationID>1<", "NIEM-Transaction-CNT-IDC-Matches Records")]
        public void WrongRecordCountOrIdcFailsItsTransactionTest(string from, string to, string test)
        {
            var xml = Run(Variant(from, to));

            Assert.Equal(eResult.Error, xml.Transaction.Results.Single(r => r.Test == test).Results);
            Assert.Equal(eOverallResult.Fail, xml.OverallResults);
        }
    }
}
