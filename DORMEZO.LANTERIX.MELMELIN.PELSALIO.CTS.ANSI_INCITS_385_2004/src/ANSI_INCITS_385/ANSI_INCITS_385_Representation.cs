/*
 * Models one facial image block: a fixed run of descriptive fields, then a variable number of
 * five-field feature-point groups, then image information and the image data. The feature-point
 * count, read second, decides how many groups Parse and SetupAvailableFields add, so the position
 * of every later field depends on it. Test runs the base checks, the block-length check, a
 * comparison between the declared image data type and ImageFormat, and the image's own format
 * tests. The last two attach their results to the DATA field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385
{
    /// <summary>
    /// Every field type the block can hold is listed here so XmlSerializer can handle them through
    /// the base field type.
    /// </summary>
    [XmlInclude(typeof(FaceImageBlockLength))]
    [XmlInclude(typeof(NumberofFeaturePoints))]
    [XmlInclude(typeof(Gender))]
    [XmlInclude(typeof(EyeColor))]
    [XmlInclude(typeof(HairColor))]
    [XmlInclude(typeof(FeatureMask))]
    [XmlInclude(typeof(Expression))]
    [XmlInclude(typeof(PoseAngleYaw))]
    [XmlInclude(typeof(PoseAnglePitch))]
    [XmlInclude(typeof(PoseAngleRoll))]
    [XmlInclude(typeof(PoseAngleUncertaintyYaw))]
    [XmlInclude(typeof(PoseAngleUncertaintyPitch))]
    [XmlInclude(typeof(PoseAngleUncertaintyRoll))]
    [XmlInclude(typeof(FeatureType))]
    [XmlInclude(typeof(FeaturePoint))]
    [XmlInclude(typeof(HorizontalPosition_X))]
    [XmlInclude(typeof(VerticalPosition_Y))]
    [XmlInclude(typeof(FeaturePointReserved))]
    [XmlInclude(typeof(FaceImageType))]
    [XmlInclude(typeof(ImageDataType))]
    [XmlInclude(typeof(Width))]
    [XmlInclude(typeof(Height))]
    [XmlInclude(typeof(ImageColorSpace))]
    [XmlInclude(typeof(SourceType))]
    [XmlInclude(typeof(DeviceType))]
    [XmlInclude(typeof(Quality))]
    [XmlInclude(typeof(Image))]
    public class ANSI_INCITS_385_Representation : Binary.Classes.Representation
    {
        #region Instance Methods

        /// <summary>
        /// Lists the block's field types in byte order for templating. It clears the list first so
        /// repeated calls don't duplicate entries.
        /// </summary>
        public override void SetupAvailableFields()
        {
            AvailableFields.Clear();
            AvailableFields.Add(new Fields.Representation.FaceImageBlockLength());
            // The count field is seeded with one byte, 0x01, and that value drives the loop below,
            // so the template gets that many feature-point groups.
            Fields.Representation.NumberofFeaturePoints numberofFeaturePoints = new Fields.Representation.NumberofFeaturePoints() { Data = new byte[] { 0x01 } };
            AvailableFields.Add(numberofFeaturePoints);
            AvailableFields.Add(new Fields.Representation.Gender());
            AvailableFields.Add(new Fields.Representation.EyeColor());
            AvailableFields.Add(new Fields.Representation.HairColor());
            AvailableFields.Add(new Fields.Representation.FeatureMask());
            AvailableFields.Add(new Fields.Representation.Expression());
            AvailableFields.Add(new Fields.Representation.PoseAngleYaw());
            AvailableFields.Add(new Fields.Representation.PoseAnglePitch());
            AvailableFields.Add(new Fields.Representation.PoseAngleRoll());
            AvailableFields.Add(new Fields.Representation.PoseAngleUncertaintyYaw());
            AvailableFields.Add(new Fields.Representation.PoseAngleUncertaintyPitch());
            AvailableFields.Add(new Fields.Representation.PoseAngleUncertaintyRoll());        
            // Each iteration adds one group of five fields. Changing the seeded count changes how
            // many groups are listed.
            for(uint i = 0; i < numberofFeaturePoints.NumericValue; i++)
            {
                AvailableFields.Add(new Fields.Representation.FeatureType());
                AvailableFields.Add(new Fields.Representation.FeaturePoint());
                AvailableFields.Add(new Fields.Representation.HorizontalPosition_X());
                AvailableFields.Add(new Fields.Representation.VerticalPosition_Y());
                AvailableFields.Add(new Fields.Representation.FeaturePointReserved());
            }
            AvailableFields.Add(new Fields.Representation.FaceImageType());
            AvailableFields.Add(new Fields.Representation.ImageDataType());
            AvailableFields.Add(new Fields.Representation.Width());
            AvailableFields.Add(new Fields.Representation.Height());
            AvailableFields.Add(new Fields.Representation.ImageColorSpace());
            AvailableFields.Add(new Fields.Representation.SourceType());
            AvailableFields.Add(new Fields.Representation.DeviceType());
            AvailableFields.Add(new Fields.Representation.Quality());
            AvailableFields.Add(new Fields.Representation.Image());
        }
              
        /// <summary>
        /// Clears Fields before reading, so this block holds 13 leading fields, five per feature
        /// point, and 9 trailing fields. With 2 feature points that is 13 + 10 + 9 = 32 fields.
        /// </summary>
        public override void Parse(byte[] data, ulong index)
        {
            Fields.Clear();
            Fields.Add(new Fields.Representation.FaceImageBlockLength(data, index + Length));
            // The count field is kept in a local because its parsed value bounds the loop below.
            // It must be added before the loop so the later fields are read after it.
            Fields.Representation.NumberofFeaturePoints numberofFeaturePoints = new Fields.Representation.NumberofFeaturePoints(data, index + Length);
            Fields.Add(numberofFeaturePoints);
            Fields.Add(new Fields.Representation.Gender(data, index + Length));
            Fields.Add(new Fields.Representation.EyeColor(data, index + Length));
            Fields.Add(new Fields.Representation.HairColor(data, index + Length));
            Fields.Add(new Fields.Representation.FeatureMask(data, index + Length));
            Fields.Add(new Fields.Representation.Expression(data, index + Length));
            Fields.Add(new Fields.Representation.PoseAngleYaw(data, index + Length));
            Fields.Add(new Fields.Representation.PoseAnglePitch(data, index + Length));
            Fields.Add(new Fields.Representation.PoseAngleRoll(data, index + Length));
            Fields.Add(new Fields.Representation.PoseAngleUncertaintyYaw(data, index + Length));
            Fields.Add(new Fields.Representation.PoseAngleUncertaintyPitch(data, index + Length));
            Fields.Add(new Fields.Representation.PoseAngleUncertaintyRoll(data, index + Length));
            // Each feature point adds five fields read in sequence, so a wrong count shifts the
            // image-information fields and the image data that follow.
            for (uint i = 0; i < numberofFeaturePoints.NumericValue; i++)
            {
                Fields.Add(new Fields.Representation.FeatureType(data, index + Length));
                Fields.Add(new Fields.Representation.FeaturePoint(data, index + Length));
                Fields.Add(new Fields.Representation.HorizontalPosition_X(data, index + Length));
                Fields.Add(new Fields.Representation.VerticalPosition_Y(data, index + Length));
                Fields.Add(new Fields.Representation.FeaturePointReserved(data, index + Length));
            }
            Fields.Add(new Fields.Representation.FaceImageType(data, index + Length));
            Fields.Add(new Fields.Representation.ImageDataType(data, index + Length));
            Fields.Add(new Fields.Representation.Width(data, index + Length));
            Fields.Add(new Fields.Representation.Height(data, index + Length));
            Fields.Add(new Fields.Representation.ImageColorSpace(data, index + Length));
            Fields.Add(new Fields.Representation.SourceType(data, index + Length));
            Fields.Add(new Fields.Representation.DeviceType(data, index + Length));
            Fields.Add(new Fields.Representation.Quality(data, index + Length));
            // The image field is read last, after the image-information fields.
            Fields.Add(new Fields.Representation.Image(data, index + Length));
        }

        public override void AddXmlElements(XDocument doc, XElement root) { }

        /// <summary>
        /// Order: base field checks, the block-length check under section 5.5.1, the image data
        /// type comparison, then the image format tests.
        /// </summary>
        public override void Test()
        {
            base.Test();
            RepresentationLengthTest(ANSI_INCITS_385.GetBaseFormatAssertion("5.5.1"));
            CompressionAlgorithm_MatchesImage();
            ImageFormatTests();
        }
        
        /// <summary>
        /// Compares the ImageFormat property with the format implied by ImageDataType, and attaches
        /// the result to the DATA field rather than to the block.
        /// </summary>
        private void CompressionAlgorithm_MatchesImage()
        {
            string assertion = string.Format("{0} : Specified CGA vs. Image CGA", ANSI_INCITS_385.GetBaseFormatAssertion("5.7.2"));
            Library.Enumerations.eImageFormat expected = GetImageFormat();
            Binary.Interfaces.IField image = GetFirstFieldBySpecial(Binary.Enumerations.eSpecial.DATA);
            image.Results.Add(AssertTest.Equal(eLevel.ERROR, assertion, ImageFormat, expected));
        }

        /// <summary>
        /// Returns early when the block has no DATA field. Otherwise it appends the results of
        /// FormattedImage.Test(false) to that field.
        /// </summary>
        private void ImageFormatTests()
        {
            Binary.Interfaces.IField image = GetFirstFieldBySpecial(Binary.Enumerations.eSpecial.DATA);
            if(image == null)
                return;

            image.Results.AddRange(FormattedImage.Test(false));
        }

        /// <summary>
        /// Maps the ImageDataType value: 0 gives JPEGB and 1 gives JPEG2K. Any other value, such as
        /// 2, gives UNKNOWN.
        /// </summary>
        private Library.Enumerations.eImageFormat GetImageFormat()
        {
            Binary.Interfaces.IField format = GetFirstFieldByType(typeof(ImageDataType));

            switch(format.NumericValue)
            {
                case 0:
                    return Library.Enumerations.eImageFormat.JPEGB;
                case 1:
                    return Library.Enumerations.eImageFormat.JPEG2K;
            }
            return Library.Enumerations.eImageFormat.UNKNOWN;
        }

        #endregion
    }
}
