using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Reporting;
using Xunit;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    public class MrtReaderTests
    {
        static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "mrt");

        static ANSI_PELSALIO_MRT_Reader Read(string configurations)
        {
            var reader = new ANSI_PELSALIO_MRT_Reader(Path.Combine(Data, configurations));
            reader.ParseTables();
            return reader;
        }

        [Fact]
        public void GoodSetParsesWithoutErrorsAndChildInheritsFromParent()
        {
            var reader = Read("configurations.xml");
            Assert.True(reader.ErrorReporter.MrtExceptionLog.TotalMrtExceptions == 0, reader.ErrorReporter.Report());
            var agency = reader.LinkedMrtConfigs[1].Single();
            Assert.Equal("BASE", agency.ParentConfig.GetName());
            // AGENCY removes FANC and adds MAP to the inherited TOT code table, and adds the MAP records.
            Assert.Equal(new[] { "CAR", "MAP" }, agency.ProcessorLookupCodes.LookupCodesCompiled["TOT"].Select(c => c.Ele_Code.Value));
            Assert.Equal(new uint[] { 1, 2 }, agency.ProcessorTOTRecords.TOTRecordsLinked_ReqsConsolidated["MAP"].Keys);
            Assert.Equal(10, agency.ProcessorFieldDefinitions.FieldDefsLinked.Values.Sum(d => d.Count));
            // An entry built without parsing its children has no identifier, and building it does not throw.
            Assert.Null(new TOTField(XElement.Load(Path.Combine(Data, "base", "TOTFields.xml")).Elements().First(), false).Id);
            // The repeating set 1.003 with InfoItemsVary No is a field of several information item sets.
            var cnt = XElement.Load(Path.Combine(Data, "base", "FieldDefinition.xml")).Elements().ElementAt(3);
            cnt.Add(new XElement("InfoItemsVary", "No"));
            Assert.Equal(FieldDef.eFieldDefType.FieldMultipleInfoItemSets, new FieldDef(cnt).FieldDefType);
        }

        [Fact]
        public void SummaryReporterCountsDocumentsAndRecords()
        {
            var reader = Read("configurations.xml");
            var stats = new ANSI_PELSALIO_MRT_SummaryReporter(reader).ReportConfigDocumentsStats(reader.MrtConfigs[0]);
            Assert.Equal(8, reader.MrtConfigs[0].MrtDocumentList.Count);
            Assert.Contains("Number of \"FieldDef\" Elements Found: 10", stats);
            Assert.Contains("Number of \"TOTRecord\" Elements Found: 2", stats);
            Assert.Contains("Number of \"LookupCode\" Elements Found: 2", stats);
        }

        [Theory]
        [InlineData("bad_schema.xml", typeof(SchemaValidationException))]
        [InlineData("bad_reference.xml", typeof(MrtConfigTOTFieldNotFoundException))]
        [InlineData("bad_missing_file.xml", typeof(DocumentPathDoesNotExistException))]
        public void FaultyTableProducesItsError(string configurations, Type error)
        {
            var log = Read(configurations).ErrorReporter.MrtExceptionLog;
            Assert.True(log.GetExceptionsByErrorType(error).Any(), log.ErrorList.Count + " errors: " + string.Join(", ", log.ErrorList.Select(e => e.GetType().Name)));
        }
    }
}
