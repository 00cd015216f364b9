using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using Xunit;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    public class LibraryTests
    {
        private static string Data(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "library", name);

        [Fact]
        public void BytesAreReadAndWrittenBigEndian()
        {
            Assert.True(new byte[] { 0x01, 0x02 }.UnsignedValue(out uint u));
            Assert.Equal(258u, u);
            Assert.False(new byte[5].UnsignedValue(out _));
            Assert.Equal(-2, new byte[] { 0xFF, 0xFE }.SignedValue());
            Assert.Equal(new byte[] { 0, 0, 1, 2 }, ByteUtilities.UintToByteArray(258u, 4));
            Assert.Equal(new byte[] { 1, 2 }, ByteUtilities.UintToByteArray(258u, 0));
            Assert.Equal(new byte[] { 3 }, new byte[] { 1, 2, 3 }.SubSection(2, 5));
            Assert.Empty(new byte[] { 1, 2, 3 }.SubSection(3, 1));
            Assert.Equal(2u, ByteUtilities.FirstIndexOfQuery(new byte[] { 9, 9, 7, 8 }, new byte[] { 7, 8 }));
        }

        [Fact]
        public void HexAndAsciiConversions()
        {
            Assert.Equal("0x0045", Hex.NiceHexString(new byte[] { 0x00, 0x45 }));
            Assert.Equal("0x00000045", Hex.NiceHexString(0x45u, 4));
            Assert.Equal(new byte[] { 0x0A, 0xFF }, Hex.HexStringToByteArray("0x0A ff"));
            Assert.Null(Hex.HexStringToByteArray("ABC"));
            Assert.Equal(123u, Encoding.ASCII.GetBytes("123").ToNumber());
            Assert.False(Encoding.ASCII.GetBytes("12a").ToNumber(out _));
        }

        [Fact]
        public void AssertionsCompareNumbersAcrossTypesAndRanges()
        {
            Assert.Equal(eResult.Ok, AssertTest.Equal(eLevel.L1, "t", new byte[] { 0, 5 }, 5).Results);
            Assert.Equal(eResult.Error, AssertTest.Equal(eLevel.L1, "t", 5.5, 5u).Results);
            var ranges = new List<ValueRange> { new ValueRange(1, 5), new ValueRange(10, 12) };
            Assert.Equal(eResult.Ok, AssertTest.MemberOfMultipleRanges(eLevel.L1, "t", 12u, ranges).Results);
            Assert.Equal(eResult.Error, AssertTest.MemberOfMultipleRanges(eLevel.L1, "t", 7u, ranges).Results);
            Assert.Equal(eResult.Error, AssertTest.MemberOfMultipleRanges(eLevel.L1, "t", "x", ranges).Results);
        }

        [Fact]
        public void ResultsAreCountedAndGiveTheOverallResult()
        {
            Result R(eResult r) => new Result(eLevel.L1, "t", r);
            var results = new List<Result> { R(eResult.Ok), R(eResult.Message), R(eResult.Ok) };
            Assert.Equal(2, results.GetCountOfResultType(eResult.Ok));
            Assert.Equal(eOverallResult.Pass, ResultMapper.MapToOverallResult(results));
            results.Add(R(eResult.Warning));
            Assert.Equal(eOverallResult.Warning, ResultMapper.MapToOverallResult(results));
            results.Add(R(eResult.Critical));
            Assert.Equal(eOverallResult.Fail, ResultMapper.MapToOverallResult(results));
            Assert.Equal(eOverallResult.None, ResultMapper.MapToOverallResult(new List<Result>()));
            Assert.Equal(eOverallResult.Warning, ResultMapper.AggregateResults(eOverallResult.Pass, eOverallResult.None, eOverallResult.Warning));
            Assert.Equal(eOverallResult.Fail, ResultMapper.AggregateResults(eOverallResult.Warning, eOverallResult.Fail));
        }

        [Fact]
        public void SearcherFindsElementsByNamespaceAndNamesThem()
        {
            var searcher = new Xml_Searcher(Data("items.xml"));
            var root = searcher.GetFirstElement("list", "p", "urn:t");
            Assert.Equal("p:list", root.FullyQualifiedName());
            Assert.Null(searcher.GetFirstElement("list", "p", "urn:other"));
            var items = searcher.GetAllElements("item", root);
            Assert.Equal(2, items.Count);
            Assert.Equal("/p:list/p:item[2]", items[1].GetAbsoluteXPath());
            Assert.Equal(":a", new Xml_Searcher("<a/>", true).Document.Root.FullyQualifiedName());
            Assert.Null(new Xml_Searcher("<a>", true).GetFirstElement("a", "", ""));
        }

        [Fact]
        public void ValidatorReportsValidInvalidAndMalformedDocuments()
        {
            var valid = new Xml_Validator(Data("items.xsd"), Data("items.xml"));
            Assert.Equal(eResult.Ok, valid.Validate().Results);
            Assert.Equal(Xml_Validator.Validity.VALID, valid.State);

            var invalid = new Xml_Validator(Data("items.xsd"), "<list xmlns='urn:t'><item>300</item></list>", true);
            Assert.Equal(eResult.Error, invalid.Validate().Results);
            Assert.Equal(Xml_Validator.Validity.INVALID, invalid.State);

            var malformed = new Xml_Validator(Data("items.xsd"), "<list xmlns='urn:t'>", true);
            Assert.False(malformed.IsWellFormed());
            Assert.Equal(eResult.Critical, malformed.Validate().Results);

            Assert.Throws<Library.Exceptions.InvalidSchemaException>(() => new Xml_Validator(Data("items.xml"), "<a/>", true));
        }

        [Fact]
        public void ConditionGroupsCombineTheirConditions()
        {
            // Members are groups themselves: an empty and-group holds, an empty or-group does not.
            bool G(bool and, bool nand, bool xor, params bool[] s) => new ConditionGroup(s.Select(b => (Library.Interfaces.IConditional)new ConditionGroup(new List<Library.Interfaces.IConditional>(), b)).ToList(), and, nand, xor).Status;
            Assert.True(G(false, false, false, true, false));
            Assert.False(G(true, false, false, true, false));
            Assert.False(G(true, true, false, true, true));
            Assert.True(G(true, true, false, true, false));
            Assert.True(G(false, false, true, false, true, false));
            Assert.False(G(false, false, true, true, true));
        }

        [Fact]
        public void CsvAndMarkupFormatting()
        {
            Assert.Equal("1, 2, 3", new List<int> { 1, 2, 3 }.GetCsvFromList());
            Assert.Equal("a;b", new List<string> { "a", "b" }.GetCsvFromList(';', false));
            Assert.Equal("...... T ......", StringMarkup.LineBreakEmbeddedTitle("T", '.', 15));
            Assert.Equal(new[] { "1st", "12th", "23rd" }, new[] { 1, 12, 23 }.Select(n => StringMarkup.ToOrdinal(n)));

            var results = new List<Result> { new Result(eLevel.L1, "passing", eResult.Ok), new Result(eLevel.L2, "failing", eResult.Error, "bad value") };
            var text = new ResultListFormatter().PrintResults(results, true);
            Assert.Contains("failing", text);
            Assert.Contains("bad value", text);
            Assert.DoesNotContain("passing", text);
            Assert.Equal(string.Empty, new ResultListFormatter().PrintResults(new List<Result>()));
        }
    }
}
