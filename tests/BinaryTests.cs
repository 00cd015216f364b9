using System.IO;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Xunit;
using Opaque = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Opaque.Opaque;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>016's BIR rules through the modules 036 (SBH), 027 (BDB) and 035 (SB), as 006 drives them.</summary>
    public class BinaryTests
    {
        private static byte[] Data(string name) => File.ReadAllBytes(Path.Combine("data", "binary", name));

        private static BIR Run(byte[] bytes, bool sbh, bool sb)
        {
            var bir = new BIR { FileUnderTestPath = "x", FileStartOffset = 0, BDB = new ISO_IEC_19794_2() };
            if (sbh) bir.SBH = new Patron_Format_PIV();
            if (sb) bir.SB = new Opaque();
            bir.Parse(bytes);
            bir.Test();
            return bir;
        }

        private static bool Failed(BIR bir, string test) =>
            bir.GetAllFields.SelectMany(f => f.Results).Any(r => r.Test.Contains(test) && r.Results == eResult.Error);

        [Fact]
        public void PivRecordParsesIntoHeaderDataAndSecurityBlockAndPasses()
        {
            var bir = Run(Data("piv_fmr_sb.bin"), true, true);
            Assert.True(bir.SBH.Parsed && bir.BDB.Parsed && bir.SB.Parsed);
            Assert.Equal(new ulong[] { 88, 36, 4 }, new[] { bir.SBH.Length, bir.BDB.Length, bir.SB.Length });
            Assert.Equal(eOverallResult.Pass, bir.OverallResult);
            Assert.Contains(bir.SBH.Specified_Bdb_Length.Results, r => r.Results == eResult.Ok);
        }

        [Fact]
        public void IsoRecordAloneParsesAndPasses()
        {
            var bir = Run(Data("fmr.bin"), false, false);
            Assert.True(bir.BDB.Parsed);
            Assert.Single(bir.BDB.Representations);
            Assert.Equal(eOverallResult.Pass, bir.OverallResult);
        }

        [Fact]
        public void DataBlockBehindAnUnselectedHeaderIsReportedWhereItIs()
        {
            var bir = Run(Data("piv_fmr_sb.bin"), false, false);
            Assert.False(bir.BDB.Parsed);
            Assert.Contains(bir.BDB.Results, r => r.Results == eResult.Critical && r.Message.Contains("byte index 88"));
        }

        [Fact]
        public void BrokenRecordsFailWithTheModulesAssertions()
        {
            Assert.True(Failed(Run(Data("fmr_badlen.bin"), false, false), "Record Length Expected"));
            var badMonth = Data("piv_fmr_sb.bin");
            badMonth[14] = 13;
            var bir = Run(badMonth, true, true);
            Assert.True(Failed(bir, "Month Test"));
            Assert.Equal(eOverallResult.Fail, bir.OverallResult);
        }

        // One view of two minutiae with a ridge count area: extraction method 0 (ungrouped) whose
        // index 1 repeats at entries 0 and 8, or an area holding no ridge counts.
        [Theory]
        [InlineData("0001 0020 00 010203 020103 010203 020103 010203 020103 010203 020103 010203")]
        [InlineData("0001 0005 01")]
        public void RecordWithRidgeCountAreaPasses(string area)
        {
            var ext = area.HexStringToByteArray();
            var bytes = Data("fmr.bin").Take(24).Concat("01005002 40640064203C 40C800C8203C".HexStringToByteArray())
                .Concat(new byte[] { 0, (byte)ext.Length }).Concat(ext).ToArray();
            bytes[11] = (byte)bytes.Length;
            Assert.Equal(eOverallResult.Pass, Run(bytes, false, false).OverallResult);
        }

        [Fact]
        public void SecurityBlockShorterThanTheHeaderSaysFails()
        {
            var bytes = Data("piv_fmr_sb.bin");
            var bir = Run(bytes.Take(bytes.Length - 2).ToArray(), true, true);
            Assert.Equal(2ul, bir.SB.Length);
            Assert.True(Failed(bir, "SBH Specified SB Length = SB.Length"));
        }

        [Fact]
        public void FieldsReassembleTheParsedRecord()
        {
            var bytes = Data("piv_fmr_sb.bin");
            Assert.Equal(bytes, Run(bytes, true, true).GetAllFields.SelectMany(f => f.Data).ToArray());
        }

        [Fact]
        public void AutoFixRepairsTheRecordLength()
        {
            var bir = Run(Data("fmr_badlen.bin"), false, false);
            bir.AutoFix();
            Assert.Equal(36u, bir.BDB.GeneralHeader.GetFirstFieldBySpecial(eSpecial.RecordLength).NumericValue);
            var fixedBir = Run(bir.GetAllFields.SelectMany(f => f.Data).ToArray(), false, false);
            Assert.False(Failed(fixedBir, "Record Length"));
            Assert.Equal(eOverallResult.Pass, fixedBir.OverallResult);
        }

        [Fact]
        public void TemplateWithFixedLengthParsesAndPasses()
        {
            var bir = new BIR { BDB = new ISO_IEC_19794_2() };
            bir.GetTemplate();
            bir.AutoFix();
            var bytes = bir.GetAllFields.SelectMany(f => f.Data).ToArray();
            Assert.Equal(36, bytes.Length);
            Assert.Equal(eOverallResult.Pass, Run(bytes, false, false).OverallResult);
        }
    }
}
