using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using Xunit;
using Equals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Equals;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>050's traditional parsing, value tests and character rules through its concrete classes.</summary>
    public class LibraryAnTests
    {
        private static byte[] Data(string name) => File.ReadAllBytes(Path.Combine("data", "library_an", name));

        private static string Text(InformationItem ii) => Encoding.ASCII.GetString(ii.Data);

        private static List<BinaryFieldParseInfo> Layout(params BinaryFieldParseInfo[] infos) => infos.ToList();

        [Fact]
        public void TaggedRecordParsesFieldsSubfieldsItemsAndWritesThemBack()
        {
            var data = Data("type2.an2");
            var rec = new TaggedRecord(data, 2);
            rec.Parse();

            Assert.Equal(new uint[] { 1, 2, 3 }, rec.Fields.Select(f => f.FieldNumber));
            var f3 = rec.GetFirstOccurrenceByNumber<TaggedField>(3);
            Assert.Equal(new[] { new[] { "A", "BC" }, new[] { "D" } },
                f3.SubFields.Select(sf => sf.InformationItems.Select(Text).ToArray()).ToArray());
            Assert.Equal(4u, f3.Length);
            Assert.Contains("|BC|", f3.PrintResultsReport());
            Assert.Equal("31", Text(rec.GetFirstOccurrenceByNumber<TaggedField>(1).GetSingleInformationItem()));
            Assert.Equal(data, rec.Write());
            Assert.Equal((uint)data.Length, rec.Length);

            rec.Test();
            Assert.All(rec.Results.Concat(rec.Fields.SelectMany(f => f.Results)), r => Assert.Equal(eResult.Ok, r.Results));
        }

        [Fact]
        public void TaggedRecordFixLengthRewritesTheRecordLengthField()
        {
            var rec = new TaggedRecord(Data("type2.an2"), 2);
            rec.Parse();
            rec.GetFirstOccurrenceByNumber<TaggedField>(3).SubFields[1].InformationItems[0].Data = Encoding.ASCII.GetBytes("DEF");
            rec.AutoFix();

            Assert.Equal("33", Text(rec.GetFirstOccurrenceByNumber<TaggedField>(1).GetSingleInformationItem()));
            Assert.Equal(33, rec.Write().Count);
        }

        [Fact]
        public void TaggedRecordReportsFieldOrderAndRecordTypeFaults()
        {
            var rec = new TaggedRecord(Encoding.ASCII.GetBytes("2.002:00\x1D" + "3.001:19\x1C"), 2);
            rec.Parse();
            rec.Test();

            Assert.Equal(eResult.Error, rec.Results.Single(r => r.Test.EndsWith("Field001IsFirst")).Results);
            Assert.Equal(eResult.Error, rec.Results.Single(r => r.Test.EndsWith("Field002IsSecond")).Results);
            Assert.Equal(eResult.Error, rec.GetFirstOccurrenceByNumber<TaggedField>(1).Results.Single().Results);
            Assert.Equal(eOverallResult.Fail, rec.OverallResult);
        }

        [Fact]
        public void TaggedFieldParserFlagsMissingSeparatorAndBadNumbers()
        {
            var unterminated = new TaggedFieldInfoParser(Encoding.ASCII.GetBytes("2.003:A\u001FB")).GetField();
            Assert.Contains(eInvalidType.MissingFinalFs, unterminated.InvalidTypes);
            Assert.Equal(new[] { "A", "B" }, unterminated.InformationItemData[0].Select(b => Encoding.ASCII.GetString(b)));

            var badNumber = new TaggedFieldInfoParser(Encoding.ASCII.GetBytes("2.0x3:A\x1D\x1C")).GetField();
            Assert.Contains(eInvalidType.FieldNumberInvalid, badNumber.InvalidTypes);
            Assert.DoesNotContain(eInvalidType.RecordTypeInvalid, badNumber.InvalidTypes);

            // The parser looks 1.002 up as traditional; in an XML transaction 0400 is the 2008 edition.
            Assert.IsType<AnsiPelsalioStandardInfo2008>(new AnsiPelsalioVersion("0400", eStandardTargetFormat.Xml).GetStandardInfo());
        }

        [Fact]
        public void BinaryRecordSplitsFieldsByTemplateAndWritesThemBack()
        {
            var data = Data("type4.bin");
            var rec = new BinaryRecord(data, 4, new BinaryRecordParseTemplate(4,
                Layout(new BinaryFieldParseInfo(1, 4, false), new BinaryFieldParseInfo(2, 1, false), new BinaryFieldParseInfo(3, 2, false), new BinaryFieldParseInfo(4))));
            rec.Parse();

            Assert.Equal(new uint[] { 1, 2, 3, 4 }, rec.Fields.Select(f => f.FieldNumber));
            Assert.Equal(new uint[] { 4, 1, 2, 9 }, rec.Fields.Select(f => f.Length));
            Assert.Equal(16u, rec.BinaryFields[0].Data.UnsignedValue());
            Assert.Equal(1u, rec.Idc);
            Assert.Equal(data, rec.Write());
        }

        [Fact]
        public void BinaryRecordRepeatsTruncatesAndKeepsLeftoverBytes()
        {
            var data = Data("type4.bin");
            BinaryRecord Parse(params BinaryFieldParseInfo[] layout)
            {
                var rec = new BinaryRecord(data, 4, new BinaryRecordParseTemplate(4, Layout(layout)));
                rec.Parse();
                return rec;
            }

            var repeated = Parse(new BinaryFieldParseInfo(1, 4, false), new BinaryFieldParseInfo(2, 2, true));
            Assert.Equal(new uint[] { 1, 2, 2, 2, 2, 2, 2 }, repeated.Fields.Select(f => f.FieldNumber));

            var truncated = Parse(new BinaryFieldParseInfo(1, 4, false), new BinaryFieldParseInfo(2, 20, false));
            Assert.Equal(12u, truncated.Fields[1].Length);

            var leftover = Parse(new BinaryFieldParseInfo(1, 4, false), new BinaryFieldParseInfo(2, 11, false));
            Assert.IsType<UndefinedBinaryField>(leftover.Fields.Last());
            Assert.Equal(data, leftover.Write());

            var untemplated = new BinaryRecord(data, 4, null);
            untemplated.Parse();
            Assert.Equal(data, untemplated.Fields.Single().Write());
        }

        [Fact]
        public void MemberOfComparesAsTheValueTypeAndNegates()
        {
            var set = new List<string> { "1", "02", "10" };
            Assert.Equal(eResult.Ok, new MemberOf(set).ValidValue("t", "2", eValueType.PositiveInteger).Results);
            Assert.Equal(eResult.Error, new MemberOf(set).ValidValue("t", "2", eValueType.String).Results);
            Assert.Equal(eResult.Error, new MemberOf(set).ValidValue("t", "0A", eValueType.Hexadecimal).Results);
            Assert.Equal(eResult.Ok, new MemberOf(set).ValidValue("t", "10", eValueType.Hexadecimal).Results);
            Assert.Equal(eResult.Error, new MemberOf(set, true).ValidValue("t", "2", eValueType.PositiveInteger).Results);
            Assert.Equal(eResult.Message, new MemberOf(set).ValidValue("t", "x", eValueType.PositiveInteger).Results);
            Assert.Equal("The value present (x) is not a valid PositiveInteger type.", new MemberOf(set).ValidValue("t", "x", eValueType.PositiveInteger).Message);

            Assert.Equal(eResult.Ok, new ListMemberOf(new List<string> { "A", "B" }).ValidValue("t", "A|B", eValueType.String).Results);
            Assert.Equal(eResult.Error, new ListMemberOf(new List<string> { "A", "B" }).ValidValue("t", "A|C", eValueType.String).Results);
            Assert.Equal(eResult.Ok, new ListMemberOf(new List<string> { "1", "2" }).ValidValue("t", "02|1", eValueType.Integer).Results);
        }

        [Fact]
        public void RangesAndComparisonsHonourBoundsAndNegation()
        {
            Assert.Equal(eResult.Ok, new InclusiveRange("1", "10").ValidValue("t", "10", eValueType.Integer).Results);
            Assert.Equal(eResult.Error, new InclusiveRange("1", "10").ValidValue("t", "0", eValueType.Integer).Results);
            Assert.Equal(eResult.Error, new InclusiveRange("1", "10", excludeUpper: true).ValidValue("t", "10", eValueType.Integer).Results);
            Assert.Equal(eResult.Ok, new InclusiveRange("-1.5", "1").ValidValue("t", "-1.5", eValueType.Decimal).Results);
            Assert.Equal(eResult.Ok, new ListInclusiveRange("1", "5").ValidValue("t", "1|5|3", eValueType.PositiveInteger).Results);
            Assert.Equal(eResult.Error, new ListInclusiveRange("1", "5").ValidValue("t", "1|6", eValueType.PositiveInteger).Results);

            Assert.Equal(eResult.Ok, new Equals("4").ValidValue("t", "04", eValueType.Integer).Results);
            Assert.Equal(eResult.Error, new Equals("4").ValidValue("t", "04", eValueType.String).Results);
            Assert.Equal(eResult.Error, new Equals("4", true).ValidValue("t", "4", eValueType.Integer).Results);
            Assert.Equal(eResult.Error, new GreaterThan("5").ValidValue("t", "5", eValueType.Integer).Results);
            Assert.Equal(eResult.Ok, new GreaterThan("5", true).ValidValue("t", "5", eValueType.Integer).Results);
            Assert.Equal(eResult.Ok, new LessThan("5").ValidValue("t", "4", eValueType.Integer).Results);
            Assert.Equal(eResult.Error, new HasValue().ValidValue("t", "", eValueType.String).Results);
            Assert.Equal(eResult.Ok, new HasValue(true).ValidValue("t", "", eValueType.String).Results);
        }

        [Fact]
        public void ValueSetsCompareAsStringsUnlessBothSidesAreNumeric()
        {
            Assert.False(new ValueSetCompareInfo(new List<string> { "5", "12" }, new List<string> { "7.5" }, true).CompareAsStrings);
            Assert.True(new ValueSetCompareInfo(new List<string> { "5" }, new List<string> { "abc" }, true).CompareAsStrings);
            Assert.True(new ValueSetCompareInfo(new List<string> { "0A" }, new List<string> { "10" }, true).CompareAsStrings);
        }

        [Fact]
        public void CharacterTypesAndEncodingsAcceptOnlyTheirCharacters()
        {
            Assert.True(new Numeric().StringIsOfType("0123"));
            Assert.False(new Numeric().StringIsOfType("12a"));
            Assert.True(new NumericSpecial("-.").StringIsOfType("-1.5"));
            Assert.False(new NumericSpecial("-").StringIsOfType("1.5"));
            Assert.True(new AlphabeticSpecial(new[] { (byte)'\'' }).StringIsOfType("O'Neil Smith"));
            Assert.False(new AlphabeticSpecial_An2K13(new[] { (byte)'\'' }).StringIsOfType("O'Neil Smith"));
            Assert.False(new Alphabetic().StringIsOfType("M\u00FCller"));
            Assert.True(new ReservedCharacters().BytesAreOfType(new byte[] { 0x41, 0x1E }));
            Assert.False(new ReservedCharacters().BytesAreOfType(new byte[] { 0x41 }));
            // A tab after a non-ASCII letter is still found in Unicode text.
            Assert.Equal(new byte[] { 0x09 }, new Unicode().GetCtrlChars("\u00E9\tx"));

            var encoder = new ValueEncoder();
            Assert.True(encoder.StringToEncodedBytes("\u03A9x", CharacterEncoding.eCharacterEncoding.UTF16, out var utf16));
            Assert.True(encoder.EncodedBytesToString(utf16, CharacterEncoding.eCharacterEncoding.UTF16, out var text));
            Assert.Equal("\u03A9x", text);
            Assert.False(encoder.StringToEncodedBytes("\u00E9", CharacterEncoding.eCharacterEncoding.ASCII, out _));
            Assert.True(encoder.EncodedBytesToUint(new byte[] { 1, 0 }, CharacterEncoding.eCharacterEncoding.Binary, out var binary));
            Assert.Equal(256u, binary);
        }
    }
}
