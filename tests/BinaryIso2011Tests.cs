using System.IO;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Xunit;
using Fmr2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ISO_IEC_19794_2;
using Fac2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.ISO_IEC_19794_5;
using Iir2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.ISO_IEC_19794_6;
using IirOff = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.ISO_IEC_19794_6_PIV_Off;
using IirOn = DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.ISO_IEC_19794_6_PIV_On;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV;
using Opaque = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Opaque.Opaque;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>The 2011 ISO/IEC 19794 modules (028, 032, 033, 034, 048), as 006 drives them.</summary>
    public class BinaryIso2011Tests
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

        // 19794-2:2011: 15-byte header, one 39-byte view with one 5-byte minutia and no extended data.
        [Fact]
        public void Fmr2011PassesAndFailsOnFingerPosition()
        {
            var bytes = Data("fmr2011.bin");
            var bir = Run(new Fmr2011(), bytes);
            Assert.True(bir.BDB.Parsed);
            Assert.Equal(eOverallResult.Pass, bir.OverallResult);
            bytes[15 + 19] = 11; // finger position 2 -> 11, not in the finger position table
            Assert.True(Has(Run(new Fmr2011(), bytes), "T-27", eResult.Error));
        }

        [Fact]
        public void Fmr2011AutoFixRepairsRecordAndRepresentationLength()
        {
            var bytes = Data("fmr2011.bin");
            bytes[11] = 0x40; // record length 54 -> 64
            bytes[18] = 0x30; // representation length 39 -> 48
            var bir = Run(new Fmr2011(), bytes);
            Assert.True(Has(bir, "T-4", eResult.Error));
            Assert.True(Has(bir, "T-9", eResult.Error));
            bir.AutoFix();
            Assert.Equal(Data("fmr2011.bin"), Bytes(bir));
        }

        // 19794-5:2011: fac2011.bin's view holds yaw, pitch and roll of 91 at bytes 47 to 49; encoded
        // angles run 1 to 181 and 0 is unspecified.
        [Theory]
        [InlineData(47, "T-41")]
        [InlineData(48, "T-42")]
        [InlineData(49, "T-43")]
        public void Fac2011PoseAngleTakes1To181AndWarnsOnUnspecified(int offset, string test)
        {
            var bytes = Data("fac2011.bin");
            bytes[offset] = 181;
            Assert.Equal(eOverallResult.Pass, Run(new Fac2011(), bytes).OverallResult);
            bytes[offset] = 0;
            Assert.True(Has(Run(new Fac2011(), bytes), test, eResult.Warning));
        }

        // 19794-6:2011: 16-byte header, two 4x4 iris views: 16 raw bytes (image format 2) and a 44-byte JP2 skeleton (10).
        [Fact]
        public void Iir2011PassesFailsOnImageFormatAndAutoFixRepairsLengths()
        {
            var bytes = Data("iir2011.bin");
            Assert.Equal(eOverallResult.Pass, Run(new Iir2011(), bytes).OverallResult);
            bytes[16 + 13] = 0xFF; // capture device technology CMOS/CCD -> vendor-defined
            Assert.Equal(eOverallResult.Pass, Run(new Iir2011(), bytes).OverallResult);
            bytes[16 + 23] = 0x0E; // image format 2 -> 14 (PNG) while the image is raw
            Assert.True(Has(Run(new Iir2011(), bytes), "Image CGA Matches General Header CGA", eResult.Error));

            bytes = Data("iir2011.bin");
            bytes[11] = 0xC0; // record length 180 -> 192
            bytes[19] = 0x50; // first representation length 68 -> 80
            var bir = Run(new Iir2011(), bytes);
            Assert.True(Has(bir, "Representation Length", eResult.Error));
            Assert.Contains(bir.BDB.Results, r => r.Test == "Record Length Expected" && r.Results == eResult.Error);
            bir.AutoFix();
            Assert.Equal(Data("iir2011.bin"), Bytes(bir));
        }

        // 88 bytes of 036 header, then the iris record, then 4 bytes of 035 block. Off-card: one
        // 640x480 view holding a 57-byte PNG skeleton (image format 14, type 2); on-card: one
        // 320x240 view holding a 44-byte JP2 skeleton (image format 10, type 7). Both views'
        // image property bits are 0x45 (base orientations, reserved 00, lossless history).
        [Theory]
        [InlineData("piv_iir_off_sb.bin", "Table 11")]
        [InlineData("piv_iir_on_sb.bin", "Table 9")]
        public void PivIrisPassesWithThePivCrossChecksAndFailsOnImageType(string file, string table)
        {
            DataFormat Make() => file.Contains("off") ? new IirOff() : new IirOn();
            var bytes = Data(file);
            var bir = Run(Make(), bytes, true);
            Assert.True(bir.SBH.Parsed && bir.BDB.Parsed && bir.SB.Parsed);
            Assert.Equal(eOverallResult.Pass, bir.OverallResult);
            Assert.True(Has(bir, "Biometric Type Matches BDB", eResult.Ok));
            bytes[88 + 16 + 11] = 0x01; bytes[88 + 16 + 12] = 0xF4; // capture time 90 ms -> 500 ms
            Assert.Equal(eOverallResult.Pass, Run(Make(), bytes, true).OverallResult);
            bytes[88 + 16 + 22] = 3; // image type -> 3 (cropped), which neither profile allows
            Assert.True(Has(Run(Make(), bytes, true), table, eResult.Error));
            bytes[88 + 16 + 24] = 0x55; // image property bits 0x45 -> 0x55: reserved bits 00 -> 01
            Assert.True(Has(Run(Make(), bytes, true), "Reserved", eResult.Error));
        }
    }
}
