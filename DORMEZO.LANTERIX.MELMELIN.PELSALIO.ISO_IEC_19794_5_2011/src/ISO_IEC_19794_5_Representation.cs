/*
 * Parses a face image representation out of a byte buffer into an ordered list of field objects,
 * repairs derived fields from the attached image, and runs cross-field checks whose results are
 * attached to the fields involved. Parse builds fields strictly in record order, reading each one
 * at index + Length, so every offset relies on Length covering the fields already added. Counts
 * read early in the record decide how many quality blocks and landmark groups follow. AutoFix and
 * Test each call the base version first and then their own steps, and most helpers look fields up
 * by type or by special role.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2011.Fields.Representation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2011
{
    // XmlSerializer only knows the concrete field classes listed here when it serializes them
    // through the base Representation type, so a new field class needs its own entry.
    [XmlInclude(typeof(SpatialSamplingrateLevel))]
    [XmlInclude(typeof(PoseAngleYaw))]
    [XmlInclude(typeof(PoseAngleRoll))]
    [XmlInclude(typeof(PoseAngleUncertaintyYaw))]
    [XmlInclude(typeof(PoseAngleUncertaintyPitch))]
    [XmlInclude(typeof(PoseAngleUncertaintyRoll))]
    [XmlInclude(typeof(LandmarkPointType))]
    [XmlInclude(typeof(LandmarkPointCode))]
    [XmlInclude(typeof(Landmark_X_Coordinate))]
    [XmlInclude(typeof(Landmark_Y_Coordinate))]
    [XmlInclude(typeof(Landmark_Z_Coordinate))]
    [XmlInclude(typeof(FaceImageType))]
    [XmlInclude(typeof(ImageDataType))]
    [XmlInclude(typeof(Width))]
    [XmlInclude(typeof(Height))]
    [XmlInclude(typeof(PostAcquisitionProcessing))]
    [XmlInclude(typeof(CrossReference))]
    [XmlInclude(typeof(ImageColourSpace))]
    [XmlInclude(typeof(LengthOfImageDataBlock))]
    [XmlInclude(typeof(FaceImageData))]
    [XmlInclude(typeof(ThreeDimensionalData))]
    [XmlInclude(typeof(PoseAnglePitch))]
    [XmlInclude(typeof(RepresentationLength))]
    [XmlInclude(typeof(CaptureDateAndTime))]
    [XmlInclude(typeof(CaptureDeviceTechnologyIdentifier))]
    [XmlInclude(typeof(CaptureDeviceVendorIdentifier))]
    [XmlInclude(typeof(CaptureDeviceTypeIdentifier))]
    [XmlInclude(typeof(NumberofQualityBlocks))]
    [XmlInclude(typeof(QualityBlock))]
    [XmlInclude(typeof(NumberOfLandmarkPoints))]
    [XmlInclude(typeof(Gender))]
    [XmlInclude(typeof(EyeColour))]
    [XmlInclude(typeof(HairColour))]
    [XmlInclude(typeof(SubjectHeight))]
    [XmlInclude(typeof(PropertyMask))]
    [XmlInclude(typeof(ExpressionMask))]
    public class ISO_IEC_19794_5_Representation : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Representation
    {
        // The list is cleared first so that calling this again does not duplicate entries. It then
        // holds one instance of each fixed field, in record order; quality blocks, landmark
        // sub-fields and three-dimensional data are not added.
        public override void SetupAvailableFields()
        {
            AvailableFields.Clear();
            AvailableFields.Add(new RepresentationLength());
            AvailableFields.Add(new CaptureDateAndTime());
            AvailableFields.Add(new CaptureDeviceTechnologyIdentifier());
            AvailableFields.Add(new CaptureDeviceVendorIdentifier());
            AvailableFields.Add(new CaptureDeviceTypeIdentifier());
            AvailableFields.Add(new NumberofQualityBlocks());
            AvailableFields.Add(new NumberOfLandmarkPoints());
            AvailableFields.Add(new Gender());
            AvailableFields.Add(new EyeColour());
            AvailableFields.Add(new HairColour());
            AvailableFields.Add(new SubjectHeight());
            AvailableFields.Add(new PropertyMask());
            AvailableFields.Add(new ExpressionMask());
            AvailableFields.Add(new PoseAngleYaw());
            AvailableFields.Add(new PoseAnglePitch());
            AvailableFields.Add(new PoseAngleRoll());
            AvailableFields.Add(new PoseAngleUncertaintyYaw());
            AvailableFields.Add(new PoseAngleUncertaintyPitch());
            AvailableFields.Add(new PoseAngleUncertaintyRoll());
            AvailableFields.Add(new FaceImageType());
            AvailableFields.Add(new ImageDataType());
            AvailableFields.Add(new Width());
            AvailableFields.Add(new Height());
            AvailableFields.Add(new SpatialSamplingrateLevel());
            AvailableFields.Add(new PostAcquisitionProcessing());
            AvailableFields.Add(new CrossReference());
            AvailableFields.Add(new ImageColourSpace());
            AvailableFields.Add(new LengthOfImageDataBlock());
            AvailableFields.Add(new FaceImageData());
        }

        // The length fix runs first and the image fixes after it, and all of them follow the base
        // fixes.
        public override void AutoFix()
        {
            base.AutoFix();
            FixRepresentationLength();
            FixImageWidth();
            FixImageHeight();
            FixImageFormat();
        }

        // Compares the ImageFormat property with the format decoded from the ImageDataType byte,
        // and records the result on the field whose special role is ImageCompression.
        private void CompressionAlgorithm_MatchesImage()
        {
            eImageFormat imageFormat = GetRepresentationFormat();
            IField field = GetFirstFieldBySpecial(eSpecial.ImageCompression);
            field.Results.Add(AssertTest.Equal(eLevel.WARNING, "Image CGA Matches General Header CGA", this.ImageFormat, imageFormat));
        }

        // Writes the one-byte image data type code for the detected image format: JPEG gives 0x00,
        // JP2 gives 0x01, PNG gives 0x03, and any other format gives 0xFF, which
        // GetRepresentationFormat reads back as UNDEF.
        private void FixImageFormat()
        {
            IField imageType = this.GetFirstFieldByType(typeof(ImageDataType));

            byte byteVal;
            switch (this.FormattedImage.Format)
            {
                case eImageFormat.JPEG:
                    byteVal = 0x00;
                    break;
                case eImageFormat.JP2:
                    byteVal = 0x01;
                    break;
                case eImageFormat.PNG:
                    byteVal = 0x03;
                    break;
                default:
                    byteVal = 0xFF;
                    break;
            }

            imageType.Data = new byte[] { byteVal };
        }

        // The height is only overwritten when the image reports a height; otherwise the parsed
        // value is kept. The new value is always stored as two bytes.
        private void FixImageHeight()
        {
            IField height = this.GetFirstFieldBySpecial(eSpecial.ImageHeight);

            uint? newHeight = this.FormattedImage.GetFeature(eImageFeature.HEIGHT);
            if (newHeight != null)
                height.Data = ByteUtilities.UintToByteArray(newHeight.Value, 2);
        }

        // Same rule as the height fix: the width is replaced by a two-byte value only when the
        // image reports a width.
        private void FixImageWidth()
        {
            IField width = this.GetFirstFieldBySpecial(eSpecial.ImageWidth);

            uint? newWidth = this.FormattedImage.GetFeature(eImageFeature.WIDTH);
            if (newWidth != null)
                width.Data = ByteUtilities.UintToByteArray(newWidth.Value, 2);
        }

        // Sets the four-byte representation length field to the current total Length. If the
        // conversion does not yield exactly four bytes, the field is left as it was.
        private void FixRepresentationLength()
        {
            IField field = GetFirstFieldBySpecial(eSpecial.DataLength);

            byte[] newData = ByteUtilities.UintToByteArray(this.Length, 4);
            if (newData.Length != 4)
                return;

            field.Data = newData;
        }

        // Decodes the ImageDataType byte: 0x00 is JPEG, both 0x01 and 0x02 are JP2, 0x03 is PNG,
        // and every other value is UNDEF. FixImageFormat writes only 0x01 for JP2.
        private eImageFormat GetRepresentationFormat()
        {
            IField field = GetFirstFieldByType(typeof(ImageDataType));

            switch (field.NumericValue)
            {
                case 0x00:
                    return eImageFormat.JPEG;
                case 0x01:
                case 0x02:
                    return eImageFormat.JP2;
                case 0x03:
                    return eImageFormat.PNG;
                default:
                    return eImageFormat.UNDEF;
            }
        }

        // Returns without recording anything when there is no field with the ImageCompression
        // role. Otherwise it appends the image's own test results to that field.
        private void ImageFormatTests()
        {
            IField field = GetFirstFieldBySpecial(eSpecial.ImageCompression);
            if (field == null)
                return;

            field.Results.AddRange(this.FormattedImage.Test(false));
        }

        public override void Parse(byte[] data, ulong index)
        {
            // The reference is kept so that the declared total length can be used at the end of
            // parsing to size the trailing data.
            RepresentationLength length = new RepresentationLength(data, index + Length);
            this.Fields.Add(length);

            this.Fields.Add(new CaptureDateAndTime(data, index + Length));
            this.Fields.Add(new CaptureDeviceTechnologyIdentifier(data, index + Length));
            this.Fields.Add(new CaptureDeviceVendorIdentifier(data, index + Length));
            this.Fields.Add(new CaptureDeviceTypeIdentifier(data, index + Length));

            // The count read here decides how many quality blocks are parsed straight after it; a
            // count of zero adds none.
            NumberofQualityBlocks quality = new NumberofQualityBlocks(data, index + Length);
            this.Fields.Add(quality);
            for (int i = 0; i < quality.NumericValue; i++)
            {
                this.Fields.Add(new QualityBlock(data, index + Length));
            }

            // The landmark count is read here, but the landmark groups themselves are parsed
            // later, after the pose angle uncertainty fields.
            NumberOfLandmarkPoints landmarks = new NumberOfLandmarkPoints(data, index + Length);
            this.Fields.Add(landmarks);
            this.Fields.Add(new Gender(data, index + Length));
            this.Fields.Add(new EyeColour(data, index + Length));
            this.Fields.Add(new HairColour(data, index + Length));
            this.Fields.Add(new SubjectHeight(data, index + Length));
            this.Fields.Add(new PropertyMask(data, index + Length));
            this.Fields.Add(new ExpressionMask(data, index + Length));
            this.Fields.Add(new PoseAngleYaw(data, index + Length));
            this.Fields.Add(new PoseAnglePitch(data, index + Length));
            this.Fields.Add(new PoseAngleRoll(data, index + Length));
            this.Fields.Add(new PoseAngleUncertaintyYaw(data, index + Length));
            this.Fields.Add(new PoseAngleUncertaintyPitch(data, index + Length));
            this.Fields.Add(new PoseAngleUncertaintyRoll(data, index + Length));

            // Each landmark takes five fields in a fixed order: type, code, then X, Y and Z
            // coordinates. A count of 2 therefore adds ten fields.
            for (int i = 0; i < landmarks.NumericValue; i++)
            {
                this.Fields.Add(new LandmarkPointType(data, index + Length));
                this.Fields.Add(new LandmarkPointCode(data, index + Length));
                this.Fields.Add(new Landmark_X_Coordinate(data, index + Length));
                this.Fields.Add(new Landmark_Y_Coordinate(data, index + Length));
                this.Fields.Add(new Landmark_Z_Coordinate(data, index + Length));
            }

            this.Fields.Add(new FaceImageType(data, index + Length));
            this.Fields.Add(new ImageDataType(data, index + Length));
            this.Fields.Add(new Width(data, index + Length));
            this.Fields.Add(new Height(data, index + Length));
            this.Fields.Add(new SpatialSamplingrateLevel(data, index + Length));
            this.Fields.Add(new PostAcquisitionProcessing(data, index + Length));
            this.Fields.Add(new CrossReference(data, index + Length));
            this.Fields.Add(new ImageColourSpace(data, index + Length));

            // The image data field's size comes from this length field, so the length has to be
            // parsed first.
            LengthOfImageDataBlock dataBlock = new LengthOfImageDataBlock(data, index + Length);
            this.Fields.Add(dataBlock);
            this.Fields.Add(new FaceImageData(data, index + Length, dataBlock.NumericValue));

            // Bytes that the declared representation length leaves beyond the parsed fields become
            // three-dimensional data. For example, a declared 5000 with 4800 bytes parsed gives a
            // 200-byte field; a remainder of zero adds no field.
            ulong remainingLength = RemainingLength(length.NumericValue);
            if (remainingLength != 0)
            {
                this.Fields.Add(new ThreeDimensionalData(data, index + Length, remainingLength));
            }
        }

        public override void AddXmlElements(System.Xml.XmlDocument doc, System.Xml.XmlElement root)
        {
        }

        // In the typeof and new expressions in this class, the name NumberOfLandmarkPoints
        // resolves to the field type, not to this method. A warning failure is added to the
        // representation unless all five landmark field lists have the same count. The declared
        // count is then compared with the number of landmark type fields; for example, a declared
        // 3 with three parsed groups passes.
        private void NumberOfLandmarkPoints()
        {
            string assertion = string.Format("{0}: Number of Landmark Points vs. Count of Landmark Fields", ISO_IEC_19794_5.GetFormattedAssertion(33));

            IField field = GetFirstFieldByType(typeof(NumberOfLandmarkPoints));
            List<Field> type = GetAllFieldsByType(typeof(LandmarkPointType));
            List<Field> code = GetAllFieldsByType(typeof(LandmarkPointCode));
            List<Field> x = GetAllFieldsByType(typeof(Landmark_X_Coordinate));
            List<Field> y = GetAllFieldsByType(typeof(Landmark_Y_Coordinate));
            List<Field> z = GetAllFieldsByType(typeof(Landmark_Z_Coordinate));

            bool tests = type.Count == code.Count && type.Count == x.Count && type.Count == y.Count && type.Count == z.Count;
            if (!tests)
                Results.Add(new Result(eLevel.WARNING, "Number of Landmark Fields doesn't match", eResult.FAIL, ""));

            field.Results.Add(AssertTest.Equal(eLevel.WARNING, assertion, field.NumericValue, type.Count, false, null));
        }

        // Checks that the declared image data block length equals the Length of the field holding
        // the compressed image.
        private void ImageLength()
        {
            string assertion = string.Format("{0}: Length of Image Data Field vs. Length of Image", ISO_IEC_19794_5.GetFormattedAssertion(64));

            IField dataLength = GetFirstFieldByType(typeof(LengthOfImageDataBlock));
            IField imageLength = GetFirstFieldBySpecial(eSpecial.ImageCompression);

            dataLength.Results.Add(AssertTest.Equal(eLevel.WARNING, assertion, dataLength.NumericValue, imageLength.Length, true));
        }

        // The guard prevents unsigned underflow when the declared length is smaller than the
        // parsed length. For example, a declared 100 against a Length of 120 returns 0 instead of
        // wrapping to a huge value, so Parse adds no three-dimensional data.
        private ulong RemainingLength(ulong specifiedLength)
        {
            if (specifiedLength < this.Length)
                return 0;

            return specifiedLength - this.Length;
        }

        // The check runs only when the vendor identifier is zero. In that case the type identifier
        // is expected to be zero too, and the result is recorded on the type field.
        private void CaptureDevice_Vendor_Vs_Type_When_0()
        {
            string assertion = string.Format("{0}: Capture Device Type is 0x0000 When Capture Device Vendor is 0x0000",
                ISO_IEC_19794_5.GetFormattedAssertion(25));

            IField vendor = GetFirstFieldByType(typeof(CaptureDeviceVendorIdentifier));
            IField type = GetFirstFieldByType(typeof(CaptureDeviceTypeIdentifier));

            if (vendor.NumericValue == 0x0000)
                type.Results.Add(AssertTest.Equal(eLevel.WARNING, assertion, type.Data, (uint)0x0000, true));
        }

        // Base tests run first. The representation length check is a base method and receives the
        // formatted assertion label 12.
        public override void Test()
        {
            base.Test();
            ImageFormatTests();
            CaptureDevice_Vendor_Vs_Type_When_0();
            CompressionAlgorithm_MatchesImage();
            RepresentationLengthTest(ISO_IEC_19794_5.GetFormattedAssertion(12));
            PropertyMask_Vs_FaceImageType();
            FaceImageType_3_Vs_PostImageProcessing();
            ImageLength();
            NumberOfLandmarkPoints();
        }

        // Nothing is recorded unless the face image type is 3. In that case the post acquisition
        // processing value must fall within 0x0010 to 0x07FF inclusive, so 0x0008 fails and 0x0010
        // passes.
        private void FaceImageType_3_Vs_PostImageProcessing()
        {
            string assertion = string.Format("{0}: Post Acquisition Processing Values NEQ 0x0000 to 0x000F when Face Image Type is 0x03",
                ISO_IEC_19794_5.GetFormattedAssertion(59));

            IField imageType = GetFirstFieldByType(typeof(FaceImageType));
            IField field = GetFirstFieldByType(typeof(PostAcquisitionProcessing));
            // Both fields are looked up before the type check, so the lookups run even when the
            // method returns early.
            if (imageType.NumericValue != 3)
                return;

            field.Results.Add(AssertTest.InclusiveRange(eLevel.WARNING, assertion, field.NumericValue, 0x0010, 0x07FF, true));
        }

        // A result is recorded only when the pupil-or-iris-not-visible flag is set. With the flag
        // clear, neither field receives anything.
        private void PropertyMask_Vs_FaceImageType()
        {
            string assertion = string.Format("{0}: Property Mask Position 5 vs. Face Image Type", ISO_IEC_19794_5.GetFormattedAssertion(39));

            PropertyMask propertyMask = (PropertyMask)GetFirstFieldByType(typeof(PropertyMask));
            IField imageType = GetFirstFieldByType(typeof(FaceImageType));

            if (propertyMask.PupilOrIrisNotVisible)
            {
                // Face image types 1 and 2 conflict with the flag, and the failure is recorded on
                // both fields. Any other type passes.
                if (imageType.NumericValue == 1 || imageType.NumericValue == 2)
                {
                    // The same Result instance is added to both fields' lists, so a change made
                    // through one field is seen through the other.
                    Result noResult = new Result(eLevel.WARNING, assertion, eResult.FAIL, string.Format("Face Image Type cannot be {0} or {1} when Property Mask Position 5 is set to 1", 1, 2));
                    propertyMask.Results.Add(noResult);
                    imageType.Results.Add(noResult);
                }
                else
                {
                    Result yesResult = new Result(eLevel.WARNING, assertion, eResult.PASS, "");
                    propertyMask.Results.Add(yesResult);
                    imageType.Results.Add(yesResult);
                }
            }
        }
    }
}
