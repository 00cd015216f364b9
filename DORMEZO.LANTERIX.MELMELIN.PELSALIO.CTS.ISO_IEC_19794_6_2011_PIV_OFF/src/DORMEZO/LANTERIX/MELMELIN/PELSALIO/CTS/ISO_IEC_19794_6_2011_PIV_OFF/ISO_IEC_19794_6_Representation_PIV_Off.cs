using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF
{
    /// <summary>
    /// One iris representation of the PIV off-card profile (joined from the 047 half of this
    /// library, where it stood as ISO_IEC_19794_6_Representation_PIV_On; its field-number lookups
    /// are the field types of this module).
    /// </summary>
    public class ISO_IEC_19794_6_Representation_PIV_Off : Representation
    {
        /// <summary>
        /// Taken from the RepresentationNumber field read in Parse.
        /// </summary>
        public override uint RepresentationNumber
        {
            get
            {
                return GetFirstFieldByType(typeof(Fields.Representation.RepresentationNumber)).NumericValue;
            }
        }

        public override void AddXmlElements(XDocument doc, XElement root)
        {
        }

        /// <summary>
        /// Fields are read one after another from index + Length, in the byte order of the record.
        /// </summary>
        public override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new RepresentationLength(data, index + Length));
            Fields.Add(new CaptureDateTime(data, index + Length));
            Fields.Add(new CaptureDeviceTechID(data, index + Length));
            Fields.Add(new CaptureDeviceVendorID(data, index + Length));
            Fields.Add(new CaptureDeviceTypeID(data, index + Length));
            // The quality block: its count, then one score, vendor id and algorithm id per block.
            var qualityCount = new QualityBlockCount(data, index + Length);
            Fields.Add(qualityCount);
            for (int i = 0; i < qualityCount.NumericValue; i++)
            {
                Fields.Add(new QualityScore(data, index + Length));
                Fields.Add(new QualityAlgorithmVendorId(data, index + Length));
                Fields.Add(new QualityAlgorithmId(data, index + Length));
            }
            Fields.Add(new Fields.Representation.RepresentationNumber(data, index + Length));
            Fields.Add(new EyeLabel(data, index + Length));
            Fields.Add(new ImageType(data, index + Length));
            Fields.Add(new ImageFormat(data, index + Length));
            Fields.Add(new IrisImagePropertyBit(data, index + Length));
            Fields.Add(new ImageWidth(data, index + Length));
            Fields.Add(new ImageHeight(data, index + Length));
            Fields.Add(new BitDepth(data, index + Length));
            Fields.Add(new Range(data, index + Length));
            Fields.Add(new RollAngleOfEye(data, index + Length));
            Fields.Add(new RollAngleUncertainty(data, index + Length));
            Fields.Add(new IrisCenterSmallestX(data, index + Length));
            Fields.Add(new IrisCenterLargestX(data, index + Length));
            Fields.Add(new IrisCenterSmallestY(data, index + Length));
            Fields.Add(new IrisCenterLargestY(data, index + Length));
            Fields.Add(new IrisDiameterSmallest(data, index + Length));
            Fields.Add(new IrisDiameterLargest(data, index + Length));
            // The length field sets how many bytes ImageData reads, so it is parsed first.
            var length = new ImageDataLength(data, index + Length);
            Fields.Add(length);
            Fields.Add(new ImageData(data, index + Length, length.NumericValue));
        }

        public override void SetupAvailableFields()
        {
            AvailableFields.Clear();
            AvailableFields.Add(new RepresentationLength());
            AvailableFields.Add(new CaptureDateTime());
            AvailableFields.Add(new CaptureDeviceTechID());
            AvailableFields.Add(new CaptureDeviceVendorID());
            AvailableFields.Add(new CaptureDeviceTypeID());
            AvailableFields.Add(new QualityBlockCount());
            AvailableFields.Add(new Fields.Representation.RepresentationNumber());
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
        /// The base record checks run first. The results here are then added in a fixed order:
        /// record-level results first, then results attached to individual fields.
        /// </summary>
        public override void Test()
        {
            base.Test();

            Results.Add(RepresentationLengthExpected());
            Results.Add(ImageLength());
            Smallest_X();
            Largest_X();
            Smallest_Y();
            Largest_Y();
            Bit_Depth();
            Image_Format_Tests();
            VGA_Size();
            Raw_Is_8_Bits();
            CompressionAlgorithm_MatchesImage();
        }

        /// <summary>
        /// Applies only to image format code 2. Any other format leaves the depth untested.
        /// </summary>
        private void Bit_Depth()
        {
            IField format = GetFirstFieldByType(typeof(ImageFormat));
            if (format.NumericValue != 2)
            {
                return;
            }

            IField depth = GetFirstFieldByType(typeof(BitDepth));
            depth.Results.Add(AssertTest.Equal(eLevel.L2, "Raw Image Has Pixel Depth of 8", depth.NumericValue, 8));
        }

        /// <summary>
        /// Compares the ImageFormat value with the image format field, mapped by
        /// GetRepresentationFormat. The result is attached to the image data field.
        /// </summary>
        private void CompressionAlgorithm_MatchesImage()
        {
            eImageFormat repesentationFormat = GetRepresentationFormat();
            IField imageData = GetFirstFieldBySpecial(eSpecial.Image);
            imageData.Results.Add(AssertTest.Equal(eLevel.L3, "Image CGA Matches General Header CGA", ImageFormat, repesentationFormat));
        }

        /// <summary>
        /// Codes 2, 10 and 14 map to raw, JPEG 2000 and PNG. Every other code maps to Unknown.
        /// </summary>
        private eImageFormat GetRepresentationFormat()
        {
            IField format = GetFirstFieldByType(typeof(ImageFormat));
            switch (format.NumericValue)
            {
                case 2u:
                    return eImageFormat.Raw;
                case 10u:
                    return eImageFormat.JPEG2000;
                case 14u:
                    return eImageFormat.PNG;

                default:
                    return eImageFormat.Unknown;
            }
        }

        /// <summary>
        /// A record without image data is skipped.
        /// </summary>
        private void Image_Format_Tests()
        {
            IField image = GetFirstFieldBySpecial(eSpecial.Image);
            if (image == null)
            {
                return;
            }
            image.Results.AddRange(FormattedImage.Test(false));
        }

        /// <summary>
        /// The length stated in the record and the image bytes must be equal.
        /// </summary>
        private Result ImageLength()
        {
            IField imageLength = GetFirstFieldByType(typeof(ImageDataLength));
            IField imageData = GetFirstFieldByType(typeof(ImageData));
            return AssertTest.Equal(eLevel.L2, "Image Length = Image.Length", imageLength.NumericValue, imageData.Length);
        }

        /// <summary>
        /// The check is strict, so an X of 640 fails against a width of 640. Coordinates must lie
        /// between 0 and width - 1.
        /// </summary>
        private void Largest_X()
        {
            IField max = GetFirstFieldByType(typeof(ImageWidth));
            IField value = GetFirstFieldByType(typeof(IrisCenterLargestX));
            value.Results.Add(AssertTest.LessThan(eLevel.L2, "Largest X vs. Image Width", value.NumericValue, max.NumericValue));
        }

        private void Largest_Y()
        {
            IField max = GetFirstFieldByType(typeof(ImageHeight));
            IField value = GetFirstFieldByType(typeof(IrisCenterLargestY));
            value.Results.Add(AssertTest.LessThan(eLevel.L2, "Largest Y vs. Image Height", value.NumericValue, max.NumericValue));
        }

        private void Raw_Is_8_Bits()
        {
            IField type = GetFirstFieldByType(typeof(ImageFormat));
            IField depth = GetFirstFieldByType(typeof(BitDepth));
            if (type.NumericValue != 2)
            {
                return;
            }
            depth.Results.Add(AssertTest.Equal(eLevel.L2, "Raw Image Has Bit Depth of 8", depth.NumericValue, 8u));
        }

        /// <summary>
        /// The expected total is 52 fixed bytes, plus 5 bytes per quality block, plus the image
        /// bytes. For example, no quality block and a 1000-byte image give 52 + 0 + 1000 = 1052.
        /// </summary>
        private Result RepresentationLengthExpected()
        {
            IField length = GetFirstFieldByType(typeof(RepresentationLength));
            ulong current = 52;
            IField qualityCount = GetFirstFieldByType(typeof(QualityBlockCount));
            current += qualityCount.NumericValue * 5u;
            IField imageData = GetFirstFieldByType(typeof(ImageData));
            current += imageData.Length;
            if (length.NumericValue != current)
            {
                return new Result(eLevel.L2, "Representation Length Expected", eResult.Error, string.Format("Specified Value {0} != Expected Value {1}", length.NumericValue, current));
            }
            // A match is reported as a message, not as a pass result.
            return new Result(eLevel.L2, "Representation Length Expected", eResult.Message, "");
        }

        /// <summary>
        /// As with the largest values, the smallest X must be strictly below the width.
        /// </summary>
        private void Smallest_X()
        {
            IField max = GetFirstFieldByType(typeof(ImageWidth));
            IField value = GetFirstFieldByType(typeof(IrisCenterSmallestX));
            value.Results.Add(AssertTest.LessThan(eLevel.L2, "Smallest X vs. Image Width", value.NumericValue, max.NumericValue));
        }

        private void Smallest_Y()
        {
            IField max = GetFirstFieldByType(typeof(ImageHeight));
            IField value = GetFirstFieldByType(typeof(IrisCenterSmallestY));
            value.Results.Add(AssertTest.LessThan(eLevel.L2, "Smallest Y vs. Image Height", value.NumericValue, max.NumericValue));
        }

        /// <summary>
        /// Applies only to image type 2. Width and height each get their own result, so a failure
        /// points to the field that is wrong.
        /// </summary>
        private void VGA_Size()
        {
            IField type = GetFirstFieldByType(typeof(ImageType));
            if (type.NumericValue != 2)
            {
                return;
            }
            IField width = GetFirstFieldByType(typeof(ImageWidth));
            IField height = GetFirstFieldByType(typeof(ImageHeight));
            width.Results.Add(AssertTest.Equal(eLevel.L2, "VGA Dimensions are 640x480", width.NumericValue, 640u));
            height.Results.Add(AssertTest.Equal(eLevel.L2, "VGA Dimensions are 640x480", height.NumericValue, 480u));
        }
    }
}
