/*
 * Reads a PNG byte array into cached values: ProcessImage looks up the header chunk, the
 * physical-dimensions chunk, the data chunk, the signature and the closing bytes through the
 * shared Image helpers and stores each result in a property. GetFeature and Test first call
 * EnsureProcessed, which reruns ProcessImage whenever Data refers to a different array than the
 * one last processed, so an instance built without data can be filled in later. GetFeature returns
 * header values only when the header chunk was found, while Test turns the presence flags into a
 * list of Result entries. The static IsValid applies just the signature and closing checks without
 * building an instance.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images
{
    /// <summary>
    /// Parses a PNG byte array at construction, or on first use when Data is set afterwards, and
    /// caches chunk presence and header values for Test and GetFeature.
    /// </summary>
    public class PNG : ImageClass
    {
        #region Constructor
        /// <summary>
        /// Processing runs at once, so the cached properties match this data straight away; a later
        /// Data assignment is picked up by EnsureProcessed.
        /// </summary>
        public PNG(byte[] data)
        {
            this.Data = data;
            ProcessImage();
        }
        #endregion
        /// <summary>
        /// Leaves Data unset, so all cached values stay at their defaults (null or false) until
        /// Data is assigned and a feature or test call triggers processing.
        /// </summary>
        public PNG()
        {
        }
        /// <summary>
        /// Prefixes every Result message built by the test methods.
        /// </summary>
        public static readonly string Name = "PNG";
        #region Private Fields

        private static readonly byte[] Header = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
        private static readonly byte[] Idat = { 0x49, 0x44, 0x41, 0x54 };
        /// <summary>
        /// Chunk type followed by its fixed checksum; the chunk has no data, so these eight bytes
        /// always end a well-formed file.
        /// </summary>
        private static readonly byte[] Iend = { 0x49, 0x45, 0x4E, 0x44, 0xAE, 0x42, 0x60, 0x82 };
        private static readonly byte[] IhdrValue = new byte[] { 0x49, 0x48, 0x44, 0x52 };
        private static readonly byte[] PhysChunk = { 0x70, 0x48, 0x59, 0x73 };
        /// <summary>
        /// Holds the array last handed to ProcessImage; EnsureProcessed compares against it by
        /// reference, so changing bytes inside the same array does not trigger reprocessing.
        /// </summary>
        private byte[] processedData;
        #endregion
        #region Public Properties
        public override eImageFormat Format
        {
            get { return eImageFormat.PNG; }
        }

        /// <summary>
        /// These setters are public, but ProcessImage overwrites every one of them each time it
        /// runs.
        /// </summary>
        public uint? BitDepth { get; set; }
        public uint? ColorType { get; set; }
        public uint? Height { get; set; }
        public uint? HorizontalDensityUnits { get; set; }
        public uint? ScaleUnits { get; set; }
        public uint? VerticalDensityUnits { get; set; }
        public uint? Width { get; set; }

        private bool HasHeader { get; set; }
        private bool HasIDAT { get; set; }
        private bool HasIEND { get; set; }
        private bool HasIHDR { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the same fixed list for any data and does not call EnsureProcessed, so it can
        /// list features that GetFeature will report as null.
        /// </summary>
        public override List<eImageFeature> GetAvailableFeatures()
        {
            return new List<eImageFeature>
            {
                eImageFeature.Height,
                eImageFeature.Width,
                eImageFeature.BitDepth,
                eImageFeature.ColorType,
                eImageFeature.ScaleUnits,
                eImageFeature.HorizontalDensityUnits,
                eImageFeature.VerticalDensityUnits
             };
        }

        public override uint? GetFeature(eImageFeature feat)
        {
            EnsureProcessed();
            // Header fields are read at offsets after the header chunk type, so without that chunk
            // every feature is null.
            if (this.HasIHDR == false)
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

                case eImageFeature.ColorType:
                    return ColorType;

                case eImageFeature.ScaleUnits:
                    return ScaleUnits;

                case eImageFeature.HorizontalDensityUnits:
                    return HorizontalDensityUnits;

                case eImageFeature.VerticalDensityUnits:
                    return VerticalDensityUnits;
            }

            // Features outside the listed cases fall through to here and come back as null.
            return null;
        }

        public override List<Result> Test(bool strict = true)
        {
            // Footer_Test and IEND_Test both read HasIEND, so those two entries always carry the
            // same outcome.
            EnsureProcessed();
            var results = new List<Result>
            {
                Header_Test(),
                Footer_Test(),
                IDAT_Test(),
                IHDR_Test(),
                IEND_Test()
            };

            return results;
        }
        #endregion

        #region Private Methods
        private void EnsureProcessed()
        {
            // A null Data leaves the earlier cached values in place rather than clearing them.
            if (Data != null && !ReferenceEquals(Data, processedData))
            {
                ProcessImage();
            }
        }

        private uint? FindBitDepth()
        {
            // After the chunk type come width at offsets 4 to 7 and height at 8 to 11, then bit
            // depth at 12 and colour type at 13.
            return Image.GetUintAfterTag(Data, IhdrValue, 12, 1);
        }

        private uint? FindColorType()
        {
            return Image.GetUintAfterTag(Data, IhdrValue, 13, 1);
        }

        private bool FindHeader()
        {
            return Image.Header_Check(Data, Header);
        }

        private uint? FindHeight()
        {
            // Height is four bytes at offsets 8 to 11 after the tag; for example, if the tag
            // starts at index 12, height is read from indices 20 to 23.
            return Image.GetUintAfterTag(Data, IhdrValue, 8, 4);
        }

        private uint? FindHorizontalDensityUnits()
        {
            // The physical-dimensions chunk holds four-byte horizontal and vertical pixel
            // densities at offsets 4 and 8, followed by a one-byte unit specifier at 12.
            return Image.GetUintAfterTag(Data, PhysChunk, 4, 4);
        }

        private bool FindIDAT()
        {
            return Image.Tag_Check(Data, Idat);
        }

        private bool FindIEND()
        {
            return Image.Footer_Check(Data, Iend);
        }

        private bool FindIHDR()
        {
            // This flag gates GetFeature: when it is false, none of the header values are
            // returned, even if a lookup produced a number.
            return Image.Tag_Check(Data, IhdrValue);
        }

        private uint? FindScaleUnits()
        {
            // The unit specifier is the single byte at offset 12, after the two four-byte
            // densities.
            return Image.GetUintAfterTag(Data, PhysChunk, 12, 1);
        }

        private uint? FindVerticalDensityUnits()
        {
            return Image.GetUintAfterTag(Data, PhysChunk, 8, 4);
        }

        private uint? FindWidth()
        {
            return Image.GetUintAfterTag(Data, IhdrValue, 4, 4);
        }

        private Result Footer_Test()
        {
            string msg = $"{Name} Footer Present";

            if (HasIEND == true)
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

        private Result IDAT_Test()
        {
            string msg = $"{Name} IDAT Present";

            if (HasIDAT == true)
            {
                return new Result(eLevel.L2, msg, eResult.Ok);
            }

            return new Result(eLevel.L2, msg, eResult.Error);
        }

        private Result IEND_Test()
        {
            string msg = $"{Name} IEND Present";

            if (HasIEND == true)
            {
                return new Result(eLevel.L2, msg, eResult.Ok);
            }

            return new Result(eLevel.L2, msg, eResult.Error);
        }

        private Result IHDR_Test()
        {
            string msg = $"{Name} IHDR Present";

            if (HasIHDR == true)
            {
                return new Result(eLevel.L2, msg, eResult.Ok);
            }

            return new Result(eLevel.L2, msg, eResult.Error);
        }

        private void ProcessImage()
        {
            // This is recorded first so that EnsureProcessed treats this array as handled. Each
            // lookup below reads only Data and the static tags, so their order does not affect the
            // results.
            processedData = Data;
            Height = FindHeight();
            Width = FindWidth();
            BitDepth = FindBitDepth();
            ColorType = FindColorType();
            ScaleUnits = FindScaleUnits();
            HorizontalDensityUnits = FindHorizontalDensityUnits();
            VerticalDensityUnits = FindVerticalDensityUnits();
            HasHeader = FindHeader();
            HasIDAT = FindIDAT();
            HasIEND = FindIEND();
            HasIHDR = FindIHDR();
        }
        #endregion


        /// <summary>
        /// Static check using only the signature and the closing chunk, usable before an instance
        /// is built.
        /// </summary>
        public static bool IsValid(byte[] imageData)
        {
            // Both checks must pass, so IsValid returns false if either the signature or the
            // closing bytes are missing.
            var hasHeader = Image.Header_Check(imageData, Header);
            var hasFooter = Image.Footer_Check(imageData, Iend);

            return (hasHeader && hasFooter) ? true : false;
        }
    }
}
