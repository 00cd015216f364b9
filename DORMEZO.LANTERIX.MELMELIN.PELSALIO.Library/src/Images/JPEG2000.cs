/*
 * Parses a JPEG2000 byte array at construction and stores header, footer, header box and image box
 * presence, plus height, width and bit depth read relative to the ImageBox tag. Unlike the JPEG
 * class there is no lazy reparse: values are filled only by the data constructor, and assigning
 * Data later does not update them. GetFeature returns the stored dimensions only when the image
 * box was found, and Test reports the four presence flags.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images
{
    public class JPEG2000 : ImageClass
    {
        #region Constructor
        public JPEG2000(byte[] data)
        {
            this.Data = data;
            ProcessImage();
        }
        #endregion
        /// <summary>
        /// Parses nothing; unless the public properties are set directly, GetFeature returns null
        /// and Test reports Error for all four checks.
        /// </summary>
        public JPEG2000()
        {
        }
        public static readonly string Name = "JP2/JP2L";

        #region Private Fields

        private static readonly byte[] Footer = { 0xFF, 0xD9 };
        private static readonly byte[] HeaderBox = new byte[] { 0x6A, 0x70, 0x32, 0x68 };
        private static readonly byte[] Ihdr = { 0x00, 0x00, 0x00, 0x0C, 0x6A, 0x50, 0x20, 0x20, 0x0D, 0x0A, 0x87, 0x0A };
        private static readonly byte[] ImageBox = new byte[] { 0x69, 0x68, 0x64, 0x72 };
        #endregion

        #region Public Properties
        public override eImageFormat Format { get { return eImageFormat.JPEG2000; } }

        /// <summary>
        /// Public setters let callers overwrite parsed values; nothing recomputes them afterwards.
        /// </summary>
        public uint? BitDepth { get; set; }
        public bool HasFooter { get; set; }
        public bool HasHeader { get; set; }
        public bool HasHeaderBox { get; set; }
        public bool HasImageBox { get; set; }
        public uint? Height { get; set; }

        public uint? Width { get; set; }
        #endregion

        #region Public Methods
        public override List<eImageFeature> GetAvailableFeatures()
        {
            // The same three features are listed whether or not the image box was found.
            return new List<eImageFeature>
            {
                eImageFeature.Height,
                eImageFeature.Width,
                eImageFeature.BitDepth
            };
        }

        /// <summary>
        /// An absent image box makes every feature null, even if values were assigned through the
        /// setters.
        /// </summary>
        public override uint? GetFeature(eImageFeature feat)
        {
            if (HasImageBox == false)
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
            }

            return null;
        }

        /// <summary>
        /// strict is ignored; results always come in the order header, footer, header box, image
        /// box.
        /// </summary>
        public override List<Result> Test(bool strict = true)
        {
            var results = new List<Result>
            {
                Header_Test(),
                Footer_Test(),
                HeaderBox_Test(),
                ImageBoxPresent_Test()
            };

            return results;
        }
        #endregion

        #region Private Methods
        private uint? FindBitDepth()
        {
            uint? BPC = Image.GetUintAfterTag(Data, ImageBox, 14, 1);
            // A missing value passes straight through as null.
            if (!BPC.HasValue)
                return null;
            // Keeps the low seven bits and adds one: a byte of 0x87 masks to 7 and returns 8, 0x25
            // masks to 37 and returns 38, and any masked value of 38 or more returns null.
            byte newBPC = (byte)(BPC & 0x7F);
            if (newBPC < 38)
            {
                return (uint)++newBPC;
            }

            return null;
        }

        private bool FindFooter()
        {
            return Image.Footer_Check(Data, Footer);
        }

        private bool FindHeader()
        {
            return Image.Header_Check(Data, Ihdr);
        }

        private bool FindHeaderBox()
        {
            return Image.Tag_Check(Data, HeaderBox);
        }

        /// <summary>
        /// Height and width both pass a size argument of 4, with offset arguments 4 and 8 from the
        /// ImageBox tag; the bit depth lookup passes 14 and 1.
        /// </summary>
        private uint? FindHeight()
        {
            return Image.GetUintAfterTag(Data, ImageBox, 4, 4);
        }

        private bool FindImageBox()
        {
            return Image.Tag_Check(Data, ImageBox);
        }

        private uint? FindWidth()
        {
            return Image.GetUintAfterTag(Data, ImageBox, 8, 4);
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

        private Result HeaderBox_Test()
        {
            string msg = $"{Name} Header Box Present";

            if (HasHeaderBox == true)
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

        private Result ImageBoxPresent_Test()
        {
            string msg = $"{Name} Image Box Present";

            if (HasImageBox == true)
            {
                return new Result(eLevel.L2, msg, eResult.Ok);
            }

            return new Result(eLevel.L2, msg, eResult.Error);
        }
        private void ProcessImage()
        {
            // No ordering dependency here: each finder reads only Data, not the other properties.
            HasFooter = FindFooter();
            HasImageBox = FindImageBox();
            Height = FindHeight();
            Width = FindWidth();
            BitDepth = FindBitDepth();
            HasHeader = FindHeader();
            HasHeaderBox = FindHeaderBox();
        }
        #endregion

        /// <summary>
        /// Only the header and footer are required; the header box and image box are not checked.
        /// </summary>
        public static bool IsValid(byte[] imageData)
        {
            var hasHeader = Image.Header_Check(imageData, Ihdr);
            var hasFooter = Image.Footer_Check(imageData, Footer);

            return (hasHeader && hasFooter) ? true : false;
        }
    }
}
