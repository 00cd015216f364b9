using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011
{
    /// <summary>
    /// The serializer needs each concrete field type listed here to write and read fields held
    /// through their base type. Add a new field class to this list as well as to
    /// SetupAvailableFields.
    /// </summary>
    [XmlInclude(typeof(QualityBlockCount))]
    [XmlInclude(typeof(CaptureDateTime))]
    [XmlInclude(typeof(CaptureDeviceTechID))]
    [XmlInclude(typeof(CaptureDeviceVendorID))]
    [XmlInclude(typeof(CaptureDeviceTypeID))]
    [XmlInclude(typeof(IrisCenterLargestY))]
    [XmlInclude(typeof(RepresentationLength))]
    [XmlInclude(typeof(QualityAlgorithmVendorId))]
    [XmlInclude(typeof(QualityAlgorithmId))]
    [XmlInclude(typeof(RepresentationNumber))]
    [XmlInclude(typeof(EyeLabel))]
    [XmlInclude(typeof(ImageType))]
    [XmlInclude(typeof(ImageFormat))]
    [XmlInclude(typeof(IrisImagePropertyBit))]
    [XmlInclude(typeof(ImageWidth))]
    [XmlInclude(typeof(ImageHeight))]
    [XmlInclude(typeof(IrisCenterSmallestY))]
    [XmlInclude(typeof(BitDepth))]
    [XmlInclude(typeof(RollAngleOfEye))]
    [XmlInclude(typeof(RollAngleUncertainty))]
    [XmlInclude(typeof(IrisCenterSmallestX))]
    [XmlInclude(typeof(IrisCenterLargestX))]
    [XmlInclude(typeof(Range))]
    [XmlInclude(typeof(QualityScore))]
    [XmlInclude(typeof(IrisDiameterSmallest))]
    [XmlInclude(typeof(IrisDiameterLargest))]
    [XmlInclude(typeof(ImageDataLength))]
    [XmlInclude(typeof(ImageData))]
    public class ISO_IEC_19794_6_Representation : Representation
    {
        /// <summary>
        /// Reads the value from the first RepresentationNumber field that was parsed.
        /// </summary>
        public override uint RepresentationNumber
        {
            get
            {
                return GetFirstFieldByType(typeof(Fields.Representation.RepresentationNumber)).NumericValue;
            }
        }

        /// <summary>
        /// Compares the format detected from the image bytes with the format declared in the header
        /// field.
        /// </summary>
        private void CompressionAlgorithm_MatchesImage()
        {
            eImageFormat representationFormat = GetRepresentationFormat();

            IField field = GetFirstFieldBySpecial(eSpecial.Image);
            field.Results.Add(AssertTest.Equal(eLevel.L3, "Image CGA Matches General Header CGA", ImageFormat, representationFormat));
        }

        /// <summary>
        /// The expected length is 52 fixed bytes, plus 5 bytes per quality block, plus the image
        /// bytes. For example, 2 blocks and a 1000-byte image give 52 + 10 + 1000 = 1062.
        /// </summary>
        private Result RepresentationLengthExpected()
        {
            IField representationLength = GetFirstFieldByType(typeof(Fields.Representation.RepresentationLength));

            ulong expected = 52;
            IField blockCount = GetFirstFieldByType(typeof(Fields.Representation.QualityBlockCount));
            expected = expected + blockCount.NumericValue * 5;

            IField image = GetFirstFieldBySpecial(eSpecial.Image);
            expected = expected + image.Length;

            if (representationLength.NumericValue != expected)
                return new Result(eLevel.L2, "Representation Length Expected", eResult.Error, string.Format("Specified Value {0} != Expected Value {1}", representationLength.NumericValue, expected));

            return new Result(eLevel.L2, "Representation Length Expected", eResult.Ok, "");
        }

        /// <summary>
        /// A record without a formatted image gets no image tests; the method returns instead.
        /// </summary>
        private void ImageFormatTests()
        {
            IField imageData = GetFirstFieldBySpecial(eSpecial.Image);
            if (imageData == null)
                return;

            imageData.Results.AddRange(FormattedImage.Test(false));
        }

        /// <summary>
        /// The declared image length must equal the number of image bytes actually read.
        /// </summary>
        private void ImageLength()
        {
            IField imageLength = GetFirstFieldByType(typeof(Fields.Representation.ImageDataLength));
            IField imageData = GetFirstFieldBySpecial(eSpecial.Image);

            imageLength.Results.Add(AssertTest.Equal(eLevel.L2, "Image Length = Image.Length", imageLength.NumericValue, imageData.Length, true));
        }

        /// <summary>
        /// The list is cleared first so that repeated calls do not leave duplicate entries.
        /// </summary>
        public override void SetupAvailableFields()
        {
            AvailableFields.Clear();
            AvailableFields.Add(new RepresentationLength());
            AvailableFields.Add(new CaptureDateTime());
            AvailableFields.Add(new CaptureDeviceTechID());
            AvailableFields.Add(new CaptureDeviceVendorID());
            AvailableFields.Add(new CaptureDeviceTypeID());
            AvailableFields.Add(new QualityBlockCount());
            AvailableFields.Add(new QualityScore());
            AvailableFields.Add(new QualityAlgorithmVendorId());
            AvailableFields.Add(new QualityAlgorithmId());
            AvailableFields.Add(new RepresentationNumber());
            AvailableFields.Add(new EyeLabel());
            AvailableFields.Add(new ImageType());
            AvailableFields.Add(new ImageFormat());
            AvailableFields.Add(new IrisImagePropertyBit());
            AvailableFields.Add(new ImageWidth());
            AvailableFields.Add(new ImageHeight());
            AvailableFields.Add(new BitDepth());
            AvailableFields.Add(new Range());
            AvailableFields.Add(new RollAngleOfEye());
            AvailableFields.Add(new RollAngleUncertainty());
            AvailableFields.Add(new IrisCenterSmallestX());
            AvailableFields.Add(new IrisCenterLargestX());
            AvailableFields.Add(new IrisCenterSmallestY());
            AvailableFields.Add(new IrisCenterLargestY());
            AvailableFields.Add(new IrisDiameterSmallest());
            AvailableFields.Add(new IrisDiameterLargest());
            AvailableFields.Add(new ImageDataLength());
            AvailableFields.Add(new ImageData());
        }

        /// <summary>
        /// A score, vendor id and algorithm id are expected for every block. If the three counts
        /// differ, the failure is recorded on the representation itself. The declared count is
        /// compared with the number of scores only.
        /// </summary>
        private void QualityCount_Matches_QualityFieldCount()
        {
            IField qualityBlockCount = GetFirstFieldByType(typeof(Fields.Representation.QualityBlockCount));

            var scores = GetAllFieldsByType(typeof(Fields.Representation.QualityScore));
            var vendors = GetAllFieldsByType(typeof(Fields.Representation.QualityAlgorithmVendorId));
            var methods = GetAllFieldsByType(typeof(Fields.Representation.QualityAlgorithmId));

            if (scores.Count != vendors.Count || vendors.Count != methods.Count)
            {
                Results.Add(new Result(eLevel.L2, "Quality Block Count vs. Counted Quality Blocks", eResult.Error, "Not all Quality Block Fields are present for every Quality Block."));
            }

            qualityBlockCount.Results.Add(AssertTest.Equal(eLevel.L2, "Quality Block Count vs. Counted Quality Blocks", qualityBlockCount.NumericValue, scores.Count, false));
        }

        /// <summary>
        /// Each field is read at index plus the length of the fields already added. The order of
        /// the Adds below is therefore the byte order of the record, and moving a line shifts every
        /// later field.
        /// </summary>
        public override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new RepresentationLength(data, (index + this.Length)));
            Fields.Add(new CaptureDateTime(data, (index + this.Length)));
            Fields.Add(new CaptureDeviceTechID(data, (index + this.Length)));
            Fields.Add(new CaptureDeviceVendorID(data, (index + this.Length)));
            Fields.Add(new CaptureDeviceTypeID(data, (index + this.Length)));

            // The block count is kept in a variable because its value sets how many quality
            // triples follow.
            var qualityCountField = new QualityBlockCount(data, index + this.Length);
            Fields.Add(qualityCountField);

            // Each quality block is read as score, vendor id, then algorithm id. A count of zero
            // reads no blocks and moves straight on to the representation number.
            for (int i = 0; i < qualityCountField.NumericValue; i++)
            {
                Fields.Add(new QualityScore(data, (index + this.Length)));
                Fields.Add(new QualityAlgorithmVendorId(data, (index + this.Length)));
                Fields.Add(new QualityAlgorithmId(data, (index + this.Length)));
            }

            Fields.Add(new RepresentationNumber(data, (index + this.Length)));
            Fields.Add(new EyeLabel(data, index + this.Length));
            Fields.Add(new ImageType(data, (index + this.Length)));
            Fields.Add(new ImageFormat(data, (index + this.Length)));
            Fields.Add(new IrisImagePropertyBit(data, (index + this.Length)));
            Fields.Add(new ImageWidth(data, (index + this.Length)));
            Fields.Add(new ImageHeight(data, (index + this.Length)));
            Fields.Add(new BitDepth(data, (index + this.Length)));
            Fields.Add(new Range(data, (index + this.Length)));
            Fields.Add(new RollAngleOfEye(data, (index + this.Length)));
            Fields.Add(new RollAngleUncertainty(data, (index + this.Length)));
            Fields.Add(new IrisCenterSmallestX(data, (index + this.Length)));
            Fields.Add(new IrisCenterLargestX(data, (index + this.Length)));
            Fields.Add(new IrisCenterSmallestY(data, (index + this.Length)));
            Fields.Add(new IrisCenterLargestY(data, (index + this.Length)));
            Fields.Add(new IrisDiameterSmallest(data, (index + this.Length)));
            Fields.Add(new IrisDiameterLargest(data, (index + this.Length)));
            // The image data is read with the length declared in this field, so ImageDataLength
            // must be parsed immediately before ImageData.
            var imageLengthField = new ImageDataLength(data, index + this.Length);
            Fields.Add(imageLengthField);
            Fields.Add(new ImageData(data, (index + this.Length), imageLengthField.NumericValue));
        }

        public override void AddXmlElements(XDocument doc, XElement root)
        {
        }

        /// <summary>
        /// The stored values 2, 10 and 14 map to raw, JPEG 2000 and PNG. Any other value gives
        /// Unknown, so the image/header match test in CompressionAlgorithm_MatchesImage reports a
        /// mismatch for it.
        /// </summary>
        private eImageFormat GetRepresentationFormat()
        {
            IField imageFormat = GetFirstFieldByType(typeof(Fields.Representation.ImageFormat));
            switch (imageFormat.NumericValue)
            {
                case 2:
                    return eImageFormat.Raw;
                case 10:
                    return eImageFormat.JPEG2000;
                case 14:
                    return eImageFormat.PNG;
            }
            return eImageFormat.Unknown;
        }

        /// <summary>
        /// Only image type 2 is held to 640x480. Width and height get separate results, so each
        /// field shows its own pass or fail.
        /// </summary>
        private void Vga_Size()
        {
            IField imageType = GetFirstFieldByType(typeof(Fields.Representation.ImageType));
            IField imageWidth = GetFirstFieldByType(typeof(Fields.Representation.ImageWidth));
            IField imageHeight = GetFirstFieldByType(typeof(Fields.Representation.ImageHeight));

            if (imageType.NumericValue != 2u)
                return;

            imageWidth.Results.Add(AssertTest.Equal(eLevel.L2, "VGA Dimensions are 640x480", imageWidth.NumericValue, 640u, true));
            imageHeight.Results.Add(AssertTest.Equal(eLevel.L2, "VGA Dimensions are 640x480", imageHeight.NumericValue, 480u, true));
        }

        /// <summary>
        /// Base checks run first. Each check below then attaches its results to the field it
        /// concerns, or to the representation when no single field applies.
        /// </summary>
        public override void Test()
        {
            base.Test();

            RepresentationLengthTest(null);
            Results.Add(RepresentationLengthExpected());
            ImageLength();
            ImageFormatTests();
            Vga_Size();
            CompressionAlgorithm_MatchesImage();
            QualityCount_Matches_QualityFieldCount();
        }
    }
}
