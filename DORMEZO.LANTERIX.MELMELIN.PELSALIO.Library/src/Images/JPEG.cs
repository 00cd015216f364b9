/*
 * Reads a JPEG byte array once and caches what it finds: whether the header, footer, JFIF marker
 * and SoF tag are present, width, height and bit depth read relative to the SoF tag, per-tag lists
 * of heights and widths, and JFIF density and scale values. ProcessImage fills the cached private
 * properties. GetFeature, GetAvailableFeatures and Test each call EnsureProcessed first, so an
 * instance built empty and given Data later is parsed on first use. Test turns the cached flags
 * into Result entries, and the static IsValid checks header and footer without needing an
 * instance.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images
{
    /// <summary>
    /// Parses a JPEG byte array at construction, or on first use when Data is set afterwards, and
    /// keeps the results; Test and GetFeature read those cached values.
    /// </summary>
    public class JPEG : ImageClass
    {
        #region Constructor
        /// <summary>
        /// Parses at once, so every cached property and processedData are set when construction
        /// returns.
        /// </summary>
        public JPEG(byte[] data)
        {
            this.Data = data;
            ProcessImage();
        }
        #endregion
        /// <summary>
        /// Nothing is parsed here; once Data is assigned, the next GetFeature, GetAvailableFeatures
        /// or Test call parses it through EnsureProcessed. While Data stays null the flags keep
        /// their defaults, so GetFeature returns null and Test reports Error, or Warning for JFIF
        /// when strict is false.
        /// </summary>
        public JPEG()
        {
        }
        public static readonly string Name = "JPEGB/JPEGL";

        #region Private Fields

        private static readonly byte[] Footer = new byte[] { 0xFF, 0xD9 };
        private static readonly byte[] JfifTag = new byte[] { 0x4A, 0x46, 0x49, 0x46, 0x00 };
        private static readonly byte[] SoF = new byte[] { 0xFF, 0xC0 };
        private static readonly byte[] Soi = { 0xff, 0xd8, 0xff };
        /// <summary>
        /// Reference of the array last parsed; EnsureProcessed compares Data against it by
        /// reference to decide whether to parse again.
        /// </summary>
        private byte[] processedData;
        #endregion

        #region Public Properties
        public override eImageFormat Format { get { return eImageFormat.JPEG; } }
        #endregion

        #region Private Properties

        private uint? BitDepth { get; set; }
        private bool HasFooter { get; set; }
        private bool HasHeader { get; set; }
        private bool HasSoF { get; set; }
        private uint? Height { get; set; }
        /// <summary>
        /// Heights and Widths come from a lookup after each SoF tag, while Height and Width come
        /// from a single lookup.
        /// </summary>
        private List<uint> Heights { get; set; }
        private uint? HorizontalDensityUnits { get; set; }
        private bool IsJfifFormat { get; set; }
        private uint? ScaleUnits { get; set; }
        private uint? VerticalDensityUnits { get; set; }
        private uint? Width { get; set; }
        private List<uint> Widths { get; set; }
        #endregion

        #region Public Methods
        public override List<eImageFeature> GetAvailableFeatures()
        {
            EnsureProcessed();
            // Density and scale are offered only for JFIF data, matching the finders that return
            // null when IsJfifFormat is false.
            if (IsJfifFormat == false)
            {
                return new List<eImageFeature>
                {
                    eImageFeature.Height,
                    eImageFeature.Width,
                    eImageFeature.BitDepth
                };
            }
            else
            {
                return new List<eImageFeature>
                {
                    eImageFeature.Height,
                    eImageFeature.Width,
                    eImageFeature.BitDepth,
                    eImageFeature.ScaleUnits,
                    eImageFeature.HorizontalDensityUnits,
                    eImageFeature.VerticalDensityUnits
                };
            }
        }

        public override uint? GetFeature(eImageFeature feat)
        {
            EnsureProcessed();
            // Without an SoF tag every feature is null, including the JFIF density and scale
            // values even if they were found.
            if (HasSoF == false)
            {
                return null;
            }

            switch (feat)
            {
                case eImageFeature.Height:
                    return Height;

                case eImageFeature.Width:
                    return Width;

                case eImageFeature.BitDepth:
                    return BitDepth;

                case eImageFeature.ScaleUnits:
                    return ScaleUnits;

                case eImageFeature.HorizontalDensityUnits:
                    return HorizontalDensityUnits;

                case eImageFeature.VerticalDensityUnits:
                    return VerticalDensityUnits;
            }

            // Any eImageFeature value not handled above falls through to null.
            return null;
        }

        public override List<Result> Test(bool strict = true)
        {
            EnsureProcessed();
            // Always four results in the order header, footer, JFIF, SoF; only the JFIF entry
            // depends on strict.
            var results = new List<Result>
            {
                Header_Test(),
                Footer_Test(),
                Jfif_Test(strict),
                SoF_Test()
            };

            return results;
        }
        #endregion

        #region Public Test Methods
        /// <summary>
        /// Returns the cached list itself, not a copy, and does not call EnsureProcessed, so it
        /// stays null until the image has been processed.
        /// </summary>
        public List<uint> GetHeights()
        {
            return Heights;
        }

        public List<uint> GetWidths()
        {
            return Widths;
        }
        #endregion

        #region Private Methods

        private void EnsureProcessed()
        {
            // Comparison is by reference: assigning a new array causes a reparse, but changing
            // bytes inside the array already parsed does not. A null Data skips parsing and keeps
            // earlier results.
            if (Data != null && !ReferenceEquals(Data, processedData))
            {
                ProcessImage();
            }
        }

        private uint? FindBitDepth()
        {
            return Image.GetUintAfterTag(Data, SoF, 4, 1);
        }

        private bool FindFooter()
        {
            return Image.Footer_Check(Data, Footer);
        }

        private bool FindHeader()
        {
            return Image.Header_Check(Data, Soi);
        }

        /// <summary>
        /// Height and Width use the same SoF tag and size argument of 2, differing only in the
        /// offset argument, 5 versus 7.
        /// </summary>
        private uint? FindHeight()
        {
            return Image.GetUintAfterTag(Data, SoF, 5, 2);
        }

        private List<uint> FindHeights()
        {
            return Image.GetUintAfterEachTag(Data, SoF, 5, 2);
        }

        private uint? FindHorizontalDensityUnits()
        {
            // Returns null without searching when the JFIF check failed, so ProcessImage must set
            // IsJfifFormat before calling this.
            return (IsJfifFormat) ? Image.GetUintAfterTag(Data, JfifTag, 8, 2) : null;
        }

        private bool FindJfifFormat()
        {
            // Checks fixed positions rather than searching: the two bytes at offset 2 must equal
            // 0xFF 0xE0, and the bytes starting at offset 6 must equal JfifTag.
            byte[] soi = { 0xFF, 0xE0 };
            byte[] tmpSoi = ByteUtilities.SubSection(Data, 2, (uint)soi.Length, false);
            byte[] tmpJfif = ByteUtilities.SubSection(Data, 6, (uint)JfifTag.Length, false);

            if (!ByteUtilities.ArraysAreEqual(soi, tmpSoi)) return false;
            if (!ByteUtilities.ArraysAreEqual(JfifTag, tmpJfif)) return false;

            return true;
        }

        private uint? FindScaleUnits()
        {
            return (IsJfifFormat) ? Image.GetUintAfterTag(Data, JfifTag, 7, 1) : null;
        }

        private bool FindSoF()
        {
            return Image.Tag_Check(Data, SoF);
        }

        private uint? FindVerticalDensityUnits()
        {
            return (IsJfifFormat) ? Image.GetUintAfterTag(Data, JfifTag, 10, 2) : null;
        }

        private uint? FindWidth()
        {
            return Image.GetUintAfterTag(Data, SoF, 7, 2);
        }

        private List<uint> FindWidths()
        {
            return Image.GetUintAfterEachTag(Data, SoF, 7, 2);
        }

        private Result Footer_Test()
        {
            string msg = $"{Name} Footer Present";

            if (HasFooter == true)
            {
                return new Result(eLevel.L2, msg, eResult.Ok);
            }

            return new Result(eLevel.L2, msg, eResult.Error);
        }

        private Result Header_Test()
        {
            string msg = $"{Name} Header Present";

            if (HasHeader == true)
            {
                return new Result(eLevel.L2, msg, eResult.Ok);
            }

            return new Result(eLevel.L2, msg, eResult.Error);
        }

        /// <summary>
        /// strict only turns a missing JFIF marker from Warning into Error; a present marker is Ok
        /// either way.
        /// </summary>
        private Result Jfif_Test(bool strict = true)
        {
            string msg = $"{Name} JFIF Present";

            if (IsJfifFormat == true)
            {
                return new Result(eLevel.L2, msg, eResult.Ok);
            }
            else if (strict == true)
            {
                return new Result(eLevel.L2, msg, eResult.Error);
            }

            return new Result(eLevel.L2, msg, eResult.Warning);
        }

        private void ProcessImage()
        {
            // Recorded before parsing so EnsureProcessed treats this same array reference as
            // already done.
            processedData = Data;
            // Must come before the density and scale finders, which read IsJfifFormat; setting it
            // later would make them use the previous or default value.
            IsJfifFormat = FindJfifFormat();
            Width = FindWidth();
            Widths = FindWidths();
            Height = FindHeight();
            Heights = FindHeights();
            VerticalDensityUnits = FindVerticalDensityUnits();
            HorizontalDensityUnits = FindHorizontalDensityUnits();
            BitDepth = FindBitDepth();
            ScaleUnits = FindScaleUnits();
            HasHeader = FindHeader();
            HasFooter = FindFooter();
            HasSoF = FindSoF();
        }

        private Result SoF_Test()
        {
            string msg = $"{Name} SoF Present";
            if (HasSoF == true)
            {
                return new Result(eLevel.L2, msg, eResult.Ok);
            }

            return new Result(eLevel.L2, msg, eResult.Error);
        }
        #endregion

        /// <summary>
        /// Needs only header and footer; the SoF tag and JFIF marker are not required.
        /// </summary>
        public static bool IsValid(byte[] imgData)
        {
            var hasFooter = Image.Footer_Check(imgData, Footer);
            var hasHeader = Image.Header_Check(imgData, Soi);

            return (hasFooter && hasHeader) ? true : false;
        }
    }
}
