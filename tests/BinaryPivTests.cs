using System.IO;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Xunit;
using Opaque = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Opaque.Opaque;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>The PIV profile modules 024 (378), 025 (381) and 026 (385), as 006 drives them.</summary>
    [Collection("006 Modules")]
    public class BinaryPivTests
    {
        private static byte[] Data(string name) => File.ReadAllBytes(Path.Combine("data", "binary", name));

        private static BIR Run(DataFormat bdb, byte[] bytes, bool piv = false)
        {
            var bir = new BIR { FileUnderTestPath = "x", BDB = bdb };
            if (piv) { bir.SBH = new Patron_Format_PIV(); bir.SB = new Opaque(); }
            bir.Parse(bytes);
            bir.Test();
            return bir;
        }

        private static byte[] Bytes(BIR bir) => bir.GetAllFields.SelectMany(f => f.Data).ToArray();

        private static bool Has(BIR bir, string test, eResult result) =>
            bir.GetAllFields.SelectMany(f => f.Results).Any(r => r.Test.Contains(test) && r.Results == result);

        // 088 bytes of 036 header, 50 of 378 data (two views, one minutia each), 4 of 035 block.
        private static byte[] Piv378 => Data("piv_378_sb.bin");

        [Fact]
        public void Piv378RecordPassesWithThePivCrossChecks()
        {
            var bir = Run(new ANSI_INCITS_378(), Piv378, true);
            Assert.True(bir.SBH.Parsed && bir.BDB.Parsed && bir.SB.Parsed);
            Assert.Equal(2, bir.BDB.Representations.Count);
            Assert.Equal(eOverallResult.Pass, bir.OverallResult);
            Assert.True(Has(bir, "BDB Format Owner Matches BDB", eResult.Ok));
            Assert.True(Has(bir, "Biometric Data Type Range Matches BDB", eResult.Ok));
        }

        [Fact]
        public void Broken378FailsItsPivAssertionAndAutoFixRepairsLengthAndOwner()
        {
            var bytes = Piv378;
            Assert.Equal(eOverallResult.Pass, Run(new ANSI_INCITS_378(), bytes.Skip(88).Take(50).ToArray()).OverallResult);
            bytes[88 + 21] = 0xF4; // X resolution 197 -> 244
            Assert.True(Has(Run(new ANSI_INCITS_378(), bytes, true), "Table 6 Row 22", eResult.Error));

            bytes = Piv378;
            bytes[9] = 0x1C;       // SBH format owner no longer the 378 owner
            bytes[88 + 9] = 0x40;  // record length 50 -> 64
            var bir = Run(new ANSI_INCITS_378(), bytes, true);
            Assert.True(Has(bir, "BDB Format Owner Matches BDB", eResult.Error));
            Assert.True(Has(bir, "Specified Record Length vs. Expected Record Length", eResult.Error));
            bir.AutoFix();
            Assert.Equal(Piv378, Bytes(bir));
        }

        // 381: one view holding a 28-byte WSQ marker skeleton (SOI, SOF 4x4, SOB, EOI), CGA 2 (WSQ).
        [Fact]
        public void Record381PassesAndFailsOnCompressionAndBlockLength()
        {
            var bytes = Data("fir.bin");
            Assert.Equal(eOverallResult.Pass, Run(new ANSI_INCITS_381(), bytes).OverallResult);
            bytes[33] = 0; // CGA 2 (WSQ) -> 0 (uncompressed) while the image is WSQ
            Assert.True(Has(Run(new ANSI_INCITS_381(), bytes), "Assertion 30.1", eResult.Error));

            bytes = Data("fir.bin");
            bytes[39] = 0x30; // finger data block length 42 -> 48
            var bir = Run(new ANSI_INCITS_381(), bytes);
            Assert.True(Has(bir, "Assertion 21.1: Representation Length", eResult.Error));
            bir.AutoFix();
            Assert.Equal(Data("fir.bin"), Bytes(bir));
        }

        // 385: one face block, no feature points, a 35-byte JFIF skeleton 4x4, image data type 0 (JPEG).
        [Fact]
        public void Record385PassesAndFailsOnImageDataType()
        {
            var bytes = Data("fac.bin");
            Assert.Equal(eOverallResult.Pass, Run(new ANSI_INCITS_385(), bytes).OverallResult);
            bytes[21] = 4; // eye colour blue -> gray
            Assert.Equal(eOverallResult.Pass, Run(new ANSI_INCITS_385(), bytes).OverallResult);
            bytes[35] = 1; // image data type JPEG -> JPEG 2000 while the image is JPEG
            var bir = Run(new ANSI_INCITS_385(), bytes);
            Assert.True(Has(bir, "Specified CGA vs. Image CGA", eResult.Error));
            Assert.Equal(eOverallResult.Fail, bir.OverallResult);
        }

        // 88 bytes of 036 header, 148 of 385 data (two face blocks of fac.bin's), 4 of 035 block.
        [Fact]
        public void Record385WithTwoFacesPassesInAPivRecordAndAutoFixKeepsIt()
        {
            BIR Run385(byte[] bytes, bool piv)
            {
                var bir = piv ? IsoIecGuiTests.Setup(new ANSI_INCITS_385().Name, new Patron_Format_PIV().Name, new Opaque().Name) : IsoIecGuiTests.Setup(new ANSI_INCITS_385().Name);
                bir.Parse(bytes);
                bir.Test();
                return bir;
            }
            var bytes = Data("piv_fac2_sb.bin");
            var piv = Run385(bytes, true);
            foreach (var bir in new[] { Run385(bytes.Skip(88).Take(148).ToArray(), false), piv })
            {
                Assert.Equal(2, bir.BDB.Representations.Count);
                Assert.Equal(eOverallResult.Pass, bir.OverallResult);
                Assert.Contains(bir.BDB.Results, r => r.Test.Contains("Number Representations vs. Counted") && r.Results == eResult.Ok);
            }
            Assert.True(Has(piv, "SBH Specified SB Length = SB.Length", eResult.Ok));
            piv.AutoFix();
            Assert.Equal(bytes, Bytes(piv));
        }

        /// <summary>The 381 and 385 templates hold an empty image, which matches no compression they specify.</summary>
        [Theory]
        [InlineData("378", 2, null)]
        [InlineData("381", 1, "Specified CGA vs. Image CGA")]
        [InlineData("385", 1, "Specified CGA vs. Image CGA")]
        public void PivTemplatesParseWithConsistentLengths(string format, int views, string failing)
        {
            DataFormat Make() => format == "378" ? new ANSI_INCITS_378() : format == "381" ? new ANSI_INCITS_381() : new ANSI_INCITS_385();
            var bir = new BIR { SBH = new Patron_Format_PIV(), BDB = Make() };
            bir.GetTemplate();
            bir.AutoFix();
            var parsed = Run(Make(), Bytes(bir), true);
            Assert.Equal(views, parsed.BDB.Representations.Count);
            Assert.Equal(failing == null ? eOverallResult.Pass : eOverallResult.Fail, parsed.OverallResult);
            Assert.True(failing == null || Has(parsed, failing, eResult.Error));
            Assert.True(Has(parsed, "SBH Specified BDB Length = BDB.Length", eResult.Ok));
            Assert.DoesNotContain(parsed.GetAllFields.SelectMany(f => f.Results), r => r.Test.Contains("Length") && r.Results == eResult.Error);
        }
    }
}
