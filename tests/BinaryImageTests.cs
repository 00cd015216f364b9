using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Xunit;
using Fir2005 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005.ISO_IEC_19794_4;
using Fir2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ISO_IEC_19794_4;
using Fac2005 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.ISO_IEC_19794_5;
using Fac2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.ISO_IEC_19794_5;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>
    /// The image record modules 029 (19794-4:2005), 030 (19794-4:2011), 031 (19794-5:2005) and 032 (19794-5:2011),
    /// driven through a BIR as 006 does. Each record holds one 4 x 2 image (8 raw pixels; a JPEG skeleton with the
    /// same size in 031, whose standard allows JPEG and JPEG 2000 only) and its width, height and length fields agree.
    /// The iris modules' (033, 034, 048) image format codes are checked here too.
    /// </summary>
    [Collection("006 Modules")]
    public class BinaryImageTests
    {
        private static DataFormat Module(string name) => name switch
        {
            "fir2005.bin" => new Fir2005(),
            "fir2011.bin" => new Fir2011(),
            "fac2005.bin" => new Fac2005(),
            _ => new Fac2011(),
        };

        private static byte[] Data(string name) => File.ReadAllBytes(Path.Combine("data", "binary", name));

        private static BIR Run(string name, byte[] bytes)
        {
            var bir = new BIR { FileUnderTestPath = "x", FileStartOffset = 0, BDB = Module(name) };
            bir.Parse(bytes);
            bir.Test();
            return bir;
        }

        private static bool Failed(BIR bir, string test) =>
            bir.GetAllFields.SelectMany(f => f.Results).Concat(bir.BDB.Results).Concat(bir.BDB.Representations.SelectMany(r => r.Results))
               .Any(r => r.Test.Contains(test) && r.Results == eResult.Error);

        [Theory]
        [InlineData("fir2005.bin")]
        [InlineData("fir2011.bin")]
        [InlineData("fac2005.bin")]
        [InlineData("fac2011.bin")]
        public void RecordWithAgreeingImageFieldsParsesAndPasses(string name)
        {
            var bytes = Data(name);
            var bir = Run(name, bytes);
            Assert.True(bir.BDB.Parsed);
            Assert.Single(bir.BDB.Representations);
            Assert.Equal(eOverallResult.Pass, bir.OverallResult);
            Assert.Equal(bytes, bir.GetAllFields.SelectMany(f => f.Data).ToArray());
        }

        [Theory]
        [InlineData("fir2005.bin", 31, 1, "Reserved Value is Zero")]
        [InlineData("fir2011.bin", 11, 0x47, "Test Number 3.3): Record Length Expected")]
        [InlineData("fac2005.bin", 34, 2, "Width Value")]
        [InlineData("fac2011.bin", 53, 3, "T-59): Post Acquisition Processing")]
        public void BrokenRecordFailsWithTheModulesAssertion(string name, int offset, byte value, string test)
        {
            var bytes = Data(name);
            bytes[offset] = value;
            var bir = Run(name, bytes);
            Assert.True(Failed(bir, test));
            Assert.Equal(eOverallResult.Fail, bir.OverallResult);
        }

        [Theory]
        [InlineData("fir2011.bin", 19, "Representation Length")]
        [InlineData("fac2011.bin", 11, "Specified Record Length")]
        public void AutoFixRepairsWrongLengths(string name, int offset, string test)
        {
            var bytes = Data(name);
            bytes[offset] += 3;
            bytes[11] += 1;
            var bir = Run(name, bytes);
            Assert.True(Failed(bir, test));
            bir.AutoFix();
            var fixedBytes = bir.GetAllFields.SelectMany(f => f.Data).ToArray();
            Assert.Equal(Data(name), fixedBytes);
            Assert.Equal(eOverallResult.Pass, Run(name, fixedBytes).OverallResult);
        }

        /// <summary>
        /// The iris modules read image format 2 as raw, 10 as JPEG 2000 and 14 as PNG, as their ImageFormat fields name
        /// them: iir2011.bin holds a raw and a JP2 eye (033), the PIV files a PNG off-card (034) and a JP2 on-card (048)
        /// image. A raw image, which has no signature, gets a Message; a code that names another format is an Error.
        /// </summary>
        [Fact]
        public void IrisImageFormatCodesMatchTheImagesTheyName()
        {
            eResult[] Cga(string module, string file, byte code = 0)
            {
                var bytes = Data(file);
                var bir = file.StartsWith("piv") ? IsoIecGuiTests.Setup(module, "CBEFF Header Patron Format PIV", "Opaque Security Block") : IsoIecGuiTests.Setup(module);
                if (code != 0) bytes[88 + 16 + 23] = code;
                bir.Parse(bytes);
                bir.Test();
                return bir.GetAllFields.SelectMany(f => f.Results).Where(r => r.Test == "Image CGA Matches General Header CGA").Select(r => r.Results).ToArray();
            }
            const string onCard = "PIV Profile of ISO/IEC 19794-6: 2011 On-Card";

            Assert.Equal(new[] { eResult.Message, eResult.Ok }, Cga("ISO/IEC 19794-6: 2011", "iir2011.bin"));
            Assert.Equal(new[] { eResult.Ok }, Cga("PIV Profile of ISO/IEC 19794-6: 2011 Off-Card", "piv_iir_off_sb.bin"));
            Assert.Equal(new[] { eResult.Ok }, Cga(onCard, "piv_iir_on_sb.bin"));
            Assert.Equal(new[] { eResult.Error }, Cga(onCard, "piv_iir_on_sb.bin", 14)); // the JP2 image declared as PNG
        }

        [Fact]
        public void FingerImage2011ExportsItsRecordAsXml()
        {
            var doc = Run("fir2011.bin", Data("fir2011.bin")).BDB.ToXDocument();
            XNamespace fir = "http://standards.iso.org/iso-iec/19794/-4/ed-2/amd/2";
            var rep = doc.Root.Element(fir + "RepresentationList").Element(fir + "Representation");
            Assert.Equal(fir + "FingerImage", doc.Root.Name);
            Assert.Equal(new[] { "4", "2" }, new[] { (string)rep.Element(fir + "Width"), (string)rep.Element(fir + "Height") });
            Assert.Equal("2020-01-02T03:04:05.006", (string)rep.Element(fir + "CaptureDateTime"));
            Assert.Equal(new byte[] { 10, 11, 12, 13, 14, 15, 16, 17 }, Convert.FromBase64String((string)rep.Element(fir + "FingerImageData")));
            Assert.Equal("60", rep.Descendants().First(e => e.Name.LocalName == "Score").Value);

            var rolled = Data("fir2011.bin");
            rolled[53] = 9; // impression type 9, live-scan vertical roll
            Assert.Equal("LiveScanVerticalRoll", (string)Run("fir2011.bin", rolled).BDB.ToXDocument().Root.Descendants(fir + "Impression").Single());
        }
    }
}
