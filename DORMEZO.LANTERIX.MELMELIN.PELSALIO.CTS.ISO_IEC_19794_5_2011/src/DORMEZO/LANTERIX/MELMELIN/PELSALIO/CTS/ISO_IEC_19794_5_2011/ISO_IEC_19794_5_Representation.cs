/*
 * Reads a face image record from a byte array into an ordered list of typed fields, repairs its
 * compression code, and runs cross-field conformance checks that attach pass or fail results to
 * the fields involved. Parse reads fields in their binary order: the quality block count and the
 * landmark point count set how many repeated fields follow, and any bytes left under the declared
 * record length become a trailing 3D data field. AutoFix writes a compression code based on the
 * held image's format. GetRepresentationFormat maps that code back to a format, so Test can
 * compare the declared code with the actual image. The checks in Test find their fields by type
 * among those Parse added, so a record is parsed before it is tested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011
{
    // These attributes register each concrete field type with XmlSerializer, so fields held
    // through their base type can be serialized. A new field class needs an entry here as well.
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.RepresentationLength))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.PoseAngleYaw))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.PoseAngleRoll))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.ExpressionMask))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.PoseAngleUncertaintyPitch))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.PoseAngleUncertaintyRoll))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.LandmarkPointType))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.LandmarkPointCode))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.Landmark_X_Coordinate))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.Landmark_Y_Coordinate))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.Landmark_Z_Coordinate))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.FaceImageType))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.ImageDataType))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.Width))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.Height))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.SpatialSamplingrateLevel))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.PostAcquisitionProcessing))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.CrossReference))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.ImageColourSpace))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.LengthOfImageDataBlock))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.FaceImageData))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.ThreeDimensionalData))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.PoseAnglePitch))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.PoseAngleUncertaintyYaw))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.CaptureDateAndTime))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.CaptureDeviceTechnologyIdentifier))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.CaptureDeviceVendorIdentifier))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.CaptureDeviceTypeIdentifier))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.NumberofQualityBlocks))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.QualityBlock))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.NumberOfLandmarkPoints))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.Gender))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.EyeColour))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.HairColour))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.SubjectHeight))]
[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation.PropertyMask))]
public class ISO_IEC_19794_5_Representation : Representation
    {
       // Builds the list of field templates a user can choose from. It is cleared first so that
       // repeated calls do not add duplicates. QualityBlock, the five landmark field types and
       // ThreeDimensionalData are not in this list, although Parse can create them.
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

       // The base fix runs first, and the compression code is set afterwards. Any value the base
       // step left in ImageDataType is overwritten to match the held image.
       public override void AutoFix()
       {
           base.AutoFix();

           // Set Image Format
           FixImageFormat();
       }

       // Level 3 check: compares the representation's ImageFormat with the format implied by the
       // declared compression code. The result is attached to the image field rather than to the
       // ImageDataType field.
       private void CompressionAlgorithm_MatchesImage()
       {
           eImageFormat imageDataFormat = this.GetRepresentationFormat();

           IField field = this.GetFirstFieldBySpecial(eSpecial.Image);
           field.Results.Add(AssertTest.Equal(eLevel.L3, "Image CGA Matches General Header CGA", this.ImageFormat, imageDataFormat));
       }

       // Rewrites the one-byte ImageDataType field from the format of the held image, so the
       // declared compression agrees with the actual data.
       private void FixImageFormat()
       {
           IField imageDataType = this.GetFirstFieldByType(typeof(ImageDataType));

           byte compressionType;

           switch (this.FormattedImage.Format)
           {
               // Raw pixel data is held by the None image class.
               case eImageFormat.None:
               case eImageFormat.Raw:
                   compressionType = (byte)ImageDataType.eCompressionAlgorithm.NOT_COMPRESSED;
                   break;

               // A JPEG2000 image gets the JPEG_LS_LOSSLESS code. GetRepresentationFormat maps
               // that code back to JPEG2000, so a record fixed here passes
               // CompressionAlgorithm_MatchesImage.
               case eImageFormat.JPEG2000:
                   compressionType = (byte)ImageDataType.eCompressionAlgorithm.JPEG_LS_LOSSLESS;
                   break;

               case eImageFormat.PNG:
                   compressionType = (byte)ImageDataType.eCompressionAlgorithm.PNG;
                   break;

               default:
                   // Any image format not listed above is written as the code 255.
                   compressionType = 255;
                   break;
           }

           // The field's data is replaced with a new one-byte array rather than changed in place.
           imageDataType.Data = new byte[] { compressionType };
       }
       // Maps the declared compression code to an image format. Both lossless codes map to the
       // same format, and any unknown code gives Unknown, which then fails the match test.
       private eImageFormat GetRepresentationFormat()
       {
           IField imageDataFormat = GetFirstFieldByType(typeof(ImageDataType));
           // For example, a NumericValue equal to the PNG code returns PNG, while a value matching
           // no case falls through to Unknown.
           switch (imageDataFormat.NumericValue)
           {
               case (int)ImageDataType.eCompressionAlgorithm.NOT_COMPRESSED:
                   return eImageFormat.Raw;

               case (int)ImageDataType.eCompressionAlgorithm.JPEG_LS_LOSSLESS:
               case (int)ImageDataType.eCompressionAlgorithm.JPEG_2000_LOSSLESS:
                   return eImageFormat.JPEG2000;

               case (int)ImageDataType.eCompressionAlgorithm.PNG:
                   return eImageFormat.PNG;

               default:
                   return eImageFormat.Unknown;
           }
       }
       // Runs the held image's own tests and attaches their results to the image field. It returns
       // without adding anything when the record has no image field.
       private void ImageFormatTests()
       {
           IField field = this.GetFirstFieldBySpecial(eSpecial.Image);

           if (field == null)
               return;

           field.Results.AddRange(this.FormattedImage.Test());
       }

       // Each field is built at index + this.Length, and that expression is evaluated again for
       // every field after the previous field has been added. Because of this, the Add order here
       // must match the byte order of the record. Moving or removing an Add changes the offset of
       // every field after it.
       public override void Parse(byte[] data, ulong index)
       {
           // The declared total length is kept in a local because it is needed at the end of
           // parsing to size the trailing 3D data.
           RepresentationLength representationLength = new RepresentationLength(data, index + this.Length);
           Fields.Add(representationLength);

           Fields.Add(new CaptureDateAndTime(data, index + this.Length));
           Fields.Add(new CaptureDeviceTechnologyIdentifier(data, index + this.Length));
           Fields.Add(new CaptureDeviceVendorIdentifier(data, index + this.Length));
           Fields.Add(new CaptureDeviceTypeIdentifier(data, index + this.Length));

           NumberofQualityBlocks numQualityBlocks = new NumberofQualityBlocks(data, index + this.Length);
           Fields.Add(numQualityBlocks);
           // The count read just above decides how many quality blocks follow. For example, a
           // value of 2 adds two QualityBlock fields before the landmark count is read; a value of
           // 0 adds none.
           for (int i = 0; i < numQualityBlocks.NumericValue; i++)
           {
               Fields.Add(new QualityBlock(data, index + this.Length));
           }

           // The landmark count is read here, but the landmark records themselves are parsed only
           // after the pose angle uncertainty fields.
           NumberOfLandmarkPoints numLandmarkPoints = new NumberOfLandmarkPoints(data, index + this.Length);
           Fields.Add(numLandmarkPoints);

           Fields.Add(new Gender(data, index + this.Length));
           Fields.Add(new EyeColour(data, index + this.Length));
           Fields.Add(new HairColour(data, index + this.Length));
           Fields.Add(new SubjectHeight(data, index + this.Length));
           Fields.Add(new PropertyMask(data, index + this.Length));
           Fields.Add(new ExpressionMask(data, index + this.Length));
           Fields.Add(new PoseAngleYaw(data, index + this.Length));
           Fields.Add(new PoseAnglePitch(data, index + this.Length));
           Fields.Add(new PoseAngleRoll(data, index + this.Length));
           Fields.Add(new PoseAngleUncertaintyYaw(data, index + this.Length));
           Fields.Add(new PoseAngleUncertaintyPitch(data, index + this.Length));
           Fields.Add(new PoseAngleUncertaintyRoll(data, index + this.Length));
           // Each landmark point adds five fields in a fixed order: type, code, then X, Y and Z. A
           // count of 3 therefore adds 15 fields. The landmark check in NumberOfLandmarkPoints
           // relies on these five per-point groups.
           for (int i = 0; i < numLandmarkPoints.NumericValue; i++)
           {
               Fields.Add(new LandmarkPointType(data, index + this.Length));
               Fields.Add(new LandmarkPointCode(data, index + this.Length));
               Fields.Add(new Landmark_X_Coordinate(data, index + this.Length));
               Fields.Add(new Landmark_Y_Coordinate(data, index + this.Length));
               Fields.Add(new Landmark_Z_Coordinate(data, index + this.Length));
           }
           Fields.Add(new FaceImageType(data, index + this.Length));
           Fields.Add(new ImageDataType(data, index + this.Length));
           Fields.Add(new Width(data, index + this.Length));
           Fields.Add(new Height(data, index + this.Length));
           Fields.Add(new SpatialSamplingrateLevel(data, index + this.Length));
           Fields.Add(new PostAcquisitionProcessing(data, index + this.Length));
           Fields.Add(new CrossReference(data, index + this.Length));
           Fields.Add(new ImageColourSpace(data, index + this.Length));

           // The image length is read before the image so that FaceImageData can be given its byte
           // count as a constructor argument.
           LengthOfImageDataBlock imageDataLength = new LengthOfImageDataBlock(data, index + this.Length);
           Fields.Add(imageDataLength);
           Fields.Add(new FaceImageData(data, index + this.Length, imageDataLength.NumericValue));

           // After the image has been read, whatever part of the declared representation length is
           // still unread becomes 3D data. For example, a declared 5000 with 4200 consumed leaves
           // 800 bytes.
           ulong remainingLength = this.RemainingLength(representationLength.NumericValue);

           // No ThreeDimensionalData field is added when nothing remains, including when the
           // declared length is less than what has already been consumed.
           if (remainingLength != 0)
           {
               Fields.Add(new ThreeDimensionalData(data, index + this.Length, remainingLength));
           }
       }

       public override void AddXmlElements(XDocument doc, XElement root)
       {
       }

       // Checks landmark consistency in two steps. First it checks that the five landmark field
       // types occur equally often. If they do not, an error is added to the representation's own
       // results, not to any single field. Then it compares the declared point count with the
       // number of LandmarkPointType fields and records the result on the count field.
       private void NumberOfLandmarkPoints()
       {
           string label = string.Format("{0}: Number of Landmark Points vs. Count of Landmark Fields", ISO_IEC_19794_5.GetFormattedAssertion(ISO_IEC_19794_5.eAssertion.AMD1_39773_A_33));

           IField numLandmarkPoints = GetFirstFieldByType(typeof(NumberOfLandmarkPoints));
           List<Field> landmarkFieldTypes = GetAllFieldsByType(typeof(LandmarkPointType));

           List<Field> landmarkFieldCodes = GetAllFieldsByType(typeof(LandmarkPointCode));
           List<Field> landmarkFieldXCoords = GetAllFieldsByType(typeof(Landmark_X_Coordinate));
           List<Field> landmarkFieldYCoords = GetAllFieldsByType(typeof(Landmark_Y_Coordinate));
           List<Field> landmarkFieldZCoords = GetAllFieldsByType(typeof(Landmark_Z_Coordinate));

           // For example, 3 types, 3 codes and 3 X, 3 Y and 3 Z coordinates gives true. A record
           // with one Z coordinate missing gives false.
           bool flag = landmarkFieldTypes.Count == landmarkFieldCodes.Count && landmarkFieldTypes.Count == landmarkFieldXCoords.Count && landmarkFieldTypes.Count == landmarkFieldYCoords.Count && landmarkFieldTypes.Count == landmarkFieldZCoords.Count;

           if (!flag)
           {
               this.Results.Add(new Result(eLevel.L2, "Number of Landmark Fields doesn't match", eResult.Error));
           }

           // This comparison uses only the LandmarkPointType count, so it runs whether or not the
           // five-way count check passed.
           numLandmarkPoints.Results.Add(AssertTest.Equal(eLevel.L2, label, numLandmarkPoints.NumericValue, landmarkFieldTypes.Count));
       }

       // Compares the declared image data length with the length of the image field, and records
       // the result on the length field.
       private void ImageLength()
       {
           string label = string.Format("{0}: Length of Image Data Field vs. Length of Image", ISO_IEC_19794_5.GetFormattedAssertion(ISO_IEC_19794_5.eAssertion.AMD1_39773_A_64));

           IField imageDataLengthField = GetFirstFieldByType(typeof(LengthOfImageDataBlock));
           IField imageData = GetFirstFieldBySpecial(eSpecial.Image);

           imageDataLengthField.Results.Add(AssertTest.Equal(eLevel.L2, label, imageDataLengthField.NumericValue, imageData.Length, true));
       }

       // Returns how many bytes of the declared length are still unread. When the declared value
       // is smaller than the current Length, it returns 0 instead of subtracting, because
       // subtracting a larger ulong would wrap around to a very large value. For example,
       // specified 1000 with Length 900 gives 100, while specified 800 gives 0.
       private ulong RemainingLength(ulong specifiedLength)
       {
           if (specifiedLength < this.Length)
           {
               return 0;
           }
           else
           {
               return specifiedLength - this.Length;
           }
       }

       // Checks the type identifier only when the vendor identifier is zero. Any non-zero vendor
       // adds no result to either field.
       private void CaptureDevice_Vendor_Vs_Type_When_0()
       {
           string label = string.Format("{0}: Capture Device Type is 0x0000 When Capture Device Vendor is 0x0000", ISO_IEC_19794_5.GetFormattedAssertion(ISO_IEC_19794_5.eAssertion.AMD1_39773_A_25));

           IField capturedDeviceVendor = GetFirstFieldByType(typeof(CaptureDeviceVendorIdentifier));
           IField capturedDeviceType = GetFirstFieldByType(typeof(CaptureDeviceTypeIdentifier));

           if (capturedDeviceVendor.NumericValue == 0x0000)
           {
               capturedDeviceType.Results.Add(AssertTest.Equal(eLevel.L2, label, capturedDeviceType.Data, (uint)0x0000, true));
           }
       }

       // The base tests run first, then this record's own checks in a fixed order. Each check
       // appends to the Results of the fields it examines, and none of them stops the checks that
       // follow.
       public override void Test()
       {
           base.Test();
           this.ImageFormatTests();
           this.CaptureDevice_Vendor_Vs_Type_When_0();
           this.CompressionAlgorithm_MatchesImage();
           this.RepresentationLengthTest(ISO_IEC_19794_5.GetFormattedAssertion(ISO_IEC_19794_5.eAssertion.AMD1_39773_A_12));
           this.PropertyMask_Vs_FaceImageType();
           this.FaceImageType_3_Vs_PostImageProcessing();
           this.ImageLength();
           this.NumberOfLandmarkPoints();
       }

       // Applies only when the face image type is three-quarters rotated. Post-acquisition
       // processing must then lie between 0x0010 and 0x07FF inclusive. For example, 0x0005 fails,
       // 0x0010 passes and 0x0800 fails. Any other face image type adds no result.
       private void FaceImageType_3_Vs_PostImageProcessing()
       {
           string label = string.Format("{0}: Post Acquisition Processing Values NEQ 0x0000 to 0x000F when Face Image Type is 0x03", ISO_IEC_19794_5.GetFormattedAssertion(ISO_IEC_19794_5.eAssertion.AMD1_39773_A_59));

           IField faceImageType = GetFirstFieldByType(typeof(FaceImageType));
           IField postImageProcessing = GetFirstFieldByType(typeof(PostAcquisitionProcessing));

           if (faceImageType.NumericValue == (uint)FaceImageType.eType.THREE_QUARTERS_ROTATED)
           {
               postImageProcessing.Results.Add(AssertTest.InclusiveRange(eLevel.L2, label, postImageProcessing.NumericValue, 0x0010, 0x07FF, true));
           }
       }

       // Applies only when the pupil-or-iris-not-visible bit of the property mask is set. In that
       // case the face image type must not be basic or full frontal.
       private void PropertyMask_Vs_FaceImageType()
       {
           string label = string.Format("{0}: Property Mask Position 5 vs. Face Image Type", ISO_IEC_19794_5.GetFormattedAssertion(ISO_IEC_19794_5.eAssertion.AMD1_39773_A_39));

           // The field is cast to PropertyMask so that its PupilOrIrisNotVisible flag can be read
           // directly.
           PropertyMask propertyMask = (PropertyMask)GetFirstFieldByType(typeof(PropertyMask));
           IField faceImageType = GetFirstFieldByType(typeof(FaceImageType));

           // When the flag is clear, neither field receives a result from this check, not even an
           // Ok.
           if (propertyMask.PupilOrIrisNotVisible == true)
           {
               if (faceImageType.NumericValue == (byte)FaceImageType.eType.BASIC || faceImageType.NumericValue == (byte)FaceImageType.eType.FULL_FRONTAL)
               {
                   // The same Result object is added to both fields, so the outcome appears on the
                   // property mask and on the face image type alike.
                   Result errorResult = new Result(eLevel.L2, label, eResult.Error, string.Format("Face Image Type cannot be {0} or {1} when Property Mask Position 5 is set to 1", (int)FaceImageType.eType.BASIC, (int)FaceImageType.eType.FULL_FRONTAL));
                   propertyMask.Results.Add(errorResult);
                   faceImageType.Results.Add(errorResult);
               }
               else
               {
                   Result okResult = new Result(eLevel.L2, label, eResult.Ok, "");
                   propertyMask.Results.Add(okResult);
                   faceImageType.Results.Add(okResult);
               }

           }
       }
    }
}
