/*
 * Checks WSQ image bytes for four fixed two-byte markers through the Image helpers and turns each
 * presence flag into an L2 Result. ProcessImage fills the flags plus height and width, and records
 * in processedData which array it read. EnsureProcessed reruns it when Data now refers to another
 * array, so Test and GetFeature see the array currently held in Data. IsValid is a static check
 * that needs only the header and footer and no instance.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images
{
    /// <summary>
    /// Checks WSQ data for its header, footer, SoB and SoF markers and reads height and width from
    /// the SoF segment. All markers are found when the object is built from bytes, or on first use
    /// when Data is set afterwards, and the results are kept.
    /// </summary>
    public class WSQ : ImageClass
    {
        private static readonly byte[] Footer = new byte[] { 0xFF, 0xA1 };
        private static readonly byte[] Header = new byte[] { 0xFF, 0xA0 };
        /// <summary>
        /// Sof is shared by the SoF presence check and by the height and width reads.
        /// </summary>
        private static readonly byte[] Sof = new byte[] { 0xFF, 0xA2 };

        #region Constructors

        /// <summary>
        /// Every flag and dimension is worked out here; a new Data array is processed again on
        /// first use.
        /// </summary>
        public WSQ(byte[] data)
        {
            Data = data;
            ProcessImage();
        }

        /// <summary>
        /// Nothing is read here; Data set afterwards (as XmlSerializer does) is processed on first
        /// use.
        /// </summary>
        public WSQ()
        {

        }

        #endregion

        #region Public

        public static readonly string Name = "WSQ20";
        public override eImageFormat Format => eImageFormat.WSQ;

        /// <summary>
        /// Only Height and Width are listed; GetFeature returns null for every other feature.
        /// </summary>
        public override List<eImageFeature> GetAvailableFeatures()
        {
            return new List<eImageFeature>() { eImageFeature.Height,
                                               eImageFeature.Width      };
        }

        public override uint? GetFeature(eImageFeature feat)
        {
            EnsureProcessed();
            // Without an SoF marker, both dimensions are reported as null, whatever the reads
            // returned.
            if (HasSoF == false)
                return null;

            switch (feat)
            {
                case eImageFeature.Height:
                    return Height;
                case eImageFeature.Width:
                    return Width;
            }
            return null;
        }

        /// <summary>
        /// There are always four results, in the order header, footer, SoB, SoF. With Data null,
        /// processing is skipped, every flag stays false and all four results are Error.
        /// </summary>
        public override List<Result> Test(bool strict = true)
        {
            EnsureProcessed();
            List<Result> tempResultsList = new List<Result>
            {
                Header_Test(),
                Footer_Test(),
                SoB_Test(),
                SoF_Test()
            };
            return tempResultsList;
        }

        #endregion

        #region Private

        private bool HasFooter { get; set; }
        private bool HasHeader { get; set; }
        private bool HasSoB { get; set; }
        private bool HasSoF { get; set; }
        private uint? Height { get; set; }
        private uint? Width { get; set; }
        /// <summary>
        /// Compared by reference, not by contents, so bytes changed inside the same array are not
        /// picked up.
        /// </summary>
        private byte[] processedData;

        private void EnsureProcessed()
        {
            if (Data != null && !ReferenceEquals(Data, processedData))
            {
                ProcessImage();
            }
        }

        private bool FindFooter()
        {
            return Image.Footer_Check(Data, Footer);
        }

        private bool FindHeader()
        {
            return Image.Header_Check(Data, Header);
        }

        private uint? FindHeight()
        {
            // Height uses argument 6 after the SoF marker, where width uses 8; both pass 2 as the
            // last argument.
            return Image.GetUintAfterTag(Data, Sof, 6, 2);
        }

        private bool FindSoB()
        {
            // The SoB marker is needed only here, so it stays a local array.
            var sob = new byte[] { 0xFF, 0xA3 };
            return Image.Tag_Check(Data, sob);
        }

        private bool FindSoF()
        {
            return Image.Tag_Check(Data, Sof);
        }

        private uint? FindWidth()
        {
            return Image.GetUintAfterTag(Data, Sof, 8, 2);
        }

        private Result Footer_Test()
        {
            if (HasFooter)
            {
                // No message is set, so ToString uses its short form.
                return new Result(eLevel.L2, "WSQ Footer Present", eResult.Ok);
            }
            return new Result(eLevel.L2, "WSQ Footer Present", eResult.Error);
        }

        private Result Header_Test()
        {
            if (HasHeader)
            {
                return new Result(eLevel.L2, "WSQ Header Present", eResult.Ok);
            }
            return new Result(eLevel.L2, "WSQ Header Present", eResult.Error);
        }

        private void ProcessImage()
        {
            // processedData is recorded first, so EnsureProcessed will not rerun for this same
            // array.
            processedData = Data;
            HasFooter = FindFooter();
            HasHeader = FindHeader();
            HasSoB = FindSoB();
            HasSoF = FindSoF();
            // Height and Width are read even when HasSoF is false; GetFeature hides them in that
            // case.
            Height = FindHeight();
            Width = FindWidth();
        }

        private Result SoB_Test()
        {
            if (HasSoB)
            {
                return new Result(eLevel.L2, "WSQ SoB Present", eResult.Ok);
            }
            return new Result(eLevel.L2, "WSQ SoB Present", eResult.Error);
        }

        private Result SoF_Test()
        {
            if (HasSoF)
            {
                return new Result(eLevel.L2, "WSQ SoF Present", eResult.Ok);
            }
            return new Result(eLevel.L2, "WSQ SoF Present", eResult.Error);
        }

        #endregion

        public static bool IsValid(byte[] imgData)
        {
            bool hasHeader = Image.Header_Check(imgData, Header);
            bool hasFooter = Image.Footer_Check(imgData, Footer);

            // Both markers are required; SoB and SoF are not checked here.
            if (hasHeader && hasFooter)
                return true;

            return false;
        }
    }
}
