/*
 * Reads one face representation block: a run of fixed fields, then five fields per feature point,
 * then the image description fields, and last the image bytes, whose length is whatever the block
 * length leaves over. Every field is read at the block start plus the current Length, so the field
 * order in Parse is the byte order. Test runs the base checks, the block length check, a
 * comparison of the declared image data type with the image format, and the image's own format
 * tests. The last two attach their results to the image field.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004
{
    public class ANSI_INCITS_385_Representation : Representation
    {
        public override void AddXmlElements(XDocument doc, XElement root)
        {
        }

        public override void Parse(byte[] data, ulong index)
        {
            StartIdx = index;

            // Fields is cleared so that parsing the same object twice does not append a second
            // set. Fields[0] must stay the block length, because the image length is derived from
            // it.
            Fields.Clear();
            Fields.Add(new FaceImageBlockLength(data, index + Length));

            // The count is kept in a local so the loop below uses the parsed value. A count of 0
            // skips the point fields entirely.
            var numPoints = new NumberofFeaturePoints(data, index + Length);
            Fields.Add(numPoints);

            Fields.Add(new Gender(data, index + Length));
            Fields.Add(new EyeColor(data, index + Length));
            Fields.Add(new HairColor(data, index + Length));
            Fields.Add(new FeatureMask(data, index + Length));
            Fields.Add(new Expression(data, index + Length));
            Fields.Add(new PoseAngleYaw(data, index + Length));
            Fields.Add(new PoseAnglePitch(data, index + Length));
            Fields.Add(new PoseAngleRoll(data, index + Length));
            Fields.Add(new PoseAngleUncertaintyYaw(data, index + Length));
            Fields.Add(new PoseAngleUncertaintyPitch(data, index + Length));
            Fields.Add(new PoseAngleUncertaintyRoll(data, index + Length));

            // Each pass adds five fields, so 3 points add 15 fields here.
            for (var i = 0; i < (long) numPoints.NumericValue; i++)
            {
                Fields.Add(new FeatureType(data, index + Length));
                Fields.Add(new FeaturePoint(data, index + Length));
                Fields.Add(new HorizontalPosition_X(data, index + Length));
                Fields.Add(new VerticalPosition_Y(data, index + Length));
                Fields.Add(new FeaturePointReserved(data, index + Length));
            }

            Fields.Add(new FaceImageType(data, index + Length));
            Fields.Add(new ImageDataType(data, index + Length));
            Fields.Add(new Width(data, index + Length));
            Fields.Add(new Height(data, index + Length));
            Fields.Add(new ImageColorSpace(data, index + Length));
            Fields.Add(new SourceType(data, index + Length));
            Fields.Add(new DeviceType(data, index + Length));
            // After Quality, Length is the offset of the image within the block, so the image
            // takes the rest. A block length of 1000 with 40 bytes of fields read so far gives a
            // 960-byte image.
            Fields.Add(new Quality(data, index + Length));
            // The image ends where the face image block length says.
            Fields.Add(new Image(data, index + Length, Fields[0].NumericValue - Length));
        }

        public override void SetupAvailableFields()
        {
            AvailableFields.Clear();
            AvailableFields.Add(new FaceImageBlockLength());
            // The count is preset to one so the template lists a single feature-point group. The
            // loop below mirrors the one in Parse.
            var numPoints = new NumberofFeaturePoints { Data = new byte[] { 0x01 } };
            AvailableFields.Add(numPoints);
            AvailableFields.Add(new Gender());
            AvailableFields.Add(new EyeColor());
            AvailableFields.Add(new HairColor());
            AvailableFields.Add(new FeatureMask());
            AvailableFields.Add(new Expression());
            AvailableFields.Add(new PoseAngleYaw());
            AvailableFields.Add(new PoseAnglePitch());
            AvailableFields.Add(new PoseAngleRoll());
            AvailableFields.Add(new PoseAngleUncertaintyYaw());
            AvailableFields.Add(new PoseAngleUncertaintyPitch());
            AvailableFields.Add(new PoseAngleUncertaintyRoll());
            for (var i = 0; i < (long) numPoints.NumericValue; i++)
            {
                AvailableFields.Add(new FeatureType());
                AvailableFields.Add(new FeaturePoint());
                AvailableFields.Add(new HorizontalPosition_X());
                AvailableFields.Add(new VerticalPosition_Y());
                AvailableFields.Add(new FeaturePointReserved());
            }

            AvailableFields.Add(new FaceImageType());
            AvailableFields.Add(new ImageDataType());
            AvailableFields.Add(new Width());
            AvailableFields.Add(new Height());
            AvailableFields.Add(new ImageColorSpace());
            AvailableFields.Add(new SourceType());
            AvailableFields.Add(new DeviceType());
            AvailableFields.Add(new Quality());
            AvailableFields.Add(new Image());
        }

        /// <summary>
        /// The block length check uses the section 5.5.1 label, and the two image checks run after
        /// the base checks.
        /// </summary>
        public override void Test()
        {
            base.Test();
            RepresentationLengthTest(ANSI_INCITS_385.GetBaseFormatAssertion("5.5.1"));
            CompressionAlgorithm_MatchesImage();
            ImageFormatTests();
        }

        /// <summary>
        /// Compares the inherited ImageFormat with the format implied by Image Data Type at L3. The
        /// result is stored on the image field, not in this representation's own results.
        /// </summary>
        private void CompressionAlgorithm_MatchesImage()
        {
            var assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.7.2") + " : Specified CGA vs. Image CGA";
            var imageFormat = GetImageFormat();

            var imageField = GetFirstFieldBySpecial(eSpecial.Image);
            imageField.Results.Add(Library.AssertTest.Equal(eLevel.L3, assertion, ImageFormat, imageFormat));
        }

        private eImageFormat GetImageFormat()
        {
            var imageDataTypeField = GetFirstFieldByType(typeof(ImageDataType));

            // 0 maps to JPEG and 1 to JPEG2000. Any other value gives Unknown, which then cannot
            // match a detected format.
            switch (imageDataTypeField.NumericValue)
            {
                case 0:
                    return eImageFormat.JPEG;

                case 1:
                    return eImageFormat.JPEG2000;

                default:
                    return eImageFormat.Unknown;
            }
        }

        /// <summary>
        /// Without an image field there is nothing to check. Otherwise the results of
        /// FormattedImage.Test are appended to the image field.
        /// </summary>
        private void ImageFormatTests()
        {
            var imageField = GetFirstFieldBySpecial(eSpecial.Image);
            if (imageField == null)
                return;

            imageField.Results.AddRange(FormattedImage.Test());
        }
    }
}
