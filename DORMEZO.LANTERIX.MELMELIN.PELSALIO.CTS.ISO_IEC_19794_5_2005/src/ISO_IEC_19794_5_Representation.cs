using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.FeaturePoint;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.ImageInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using eResult = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult;
using Representation = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Representation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005
{
   [XmlInclude(typeof(FaceImageType))]
   [XmlInclude(typeof(FacialRecordDataLength))]
   [XmlInclude(typeof(DeviceType))]
   [XmlInclude(typeof(Expression))]
   [XmlInclude(typeof(EyeColour))]
   [XmlInclude(typeof(Gender))]
   [XmlInclude(typeof(Height))]
   [XmlInclude(typeof(HairColour))]
   [XmlInclude(typeof(ImageData))]
   [XmlInclude(typeof(ImageColourSpace))]
   [XmlInclude(typeof(ImageDataType))]
   [XmlInclude(typeof(NumberOfFeaturePoints))]
   [XmlInclude(typeof(PoseAngle_Pitch))]
   [XmlInclude(typeof(PoseAngle_Roll))]
   [XmlInclude(typeof(PoseAngle_Yaw))]
   [XmlInclude(typeof(PoseAngleUncertainty_Pitch))]
   [XmlInclude(typeof(PoseAngleUncertainty_Roll))]
   [XmlInclude(typeof(PoseAngleUncertainty_Yaw))]
   [XmlInclude(typeof(PropertyMask))]
   [XmlInclude(typeof(FeaturePointBlock))]
   [XmlInclude(typeof(Quality))]
   [XmlInclude(typeof(SourceType))]
   [XmlInclude(typeof(Width))]
   public class ISO_IEC_19794_5_Representation : Representation
   {
      public readonly List<FeaturePointBlock> FeaturePoints = new List<FeaturePointBlock>();

      public override ulong Length
      {
         get
         {
            // The total counts every parsed field and every feature point block. Parse uses it as
            // the running offset.
            ulong length = Fields.Aggregate(0ul, (current, fld) => current + fld.Length);

            return FeaturePoints.Aggregate(length, (current, fp) => current + fp.Length);
         }
      }

      public override eOverallResult OverallResult
      {
         get
         {
            // NONE is returned only when this representation has no results and no field was
            // tested. Otherwise any failure or error in its own results, fields or feature points
            // makes it FAIL.
            if (Results.Count == 0)
            {
               if (Fields.All(fld => fld.OverallResult == eOverallResult.None))
               {
                  return eOverallResult.None;
               }
            }
            if (Results.Any(result => result.Results == eResult.Error || result.Results == eResult.Critical))
            {
               return eOverallResult.Fail;
            }
            if (Fields.Any(fld => fld.OverallResult == eOverallResult.Fail))
            {
               return eOverallResult.Fail;
            }
            if (FeaturePoints.Any(fp => fp.OverallResult == eOverallResult.Fail))
            {
               return eOverallResult.Fail;
            }

            return eOverallResult.Pass;
         }
      }

      private void CompressionAlgorithm_MatchesImage()
      {
         eImageFormat ImageFormat = GetRepresentationFormat();
         IField field = GetFirstFieldBySpecial(eSpecial.Image);

         field.Results.Add(
            AssertTest.Equal(eLevel.L3, "Image CGA Matches General Header CGA", base.ImageFormat, ImageFormat));
      }

      private void Basic_Tests()
      {}

      private void Blink_Bit_Zero()
      {
         /* Reference ISO/IEC 19794-5:2005(E):
          *  Section 5.6.3 - Property mask
          *  
          */
         IField field = GetFirstFieldByType(typeof(PropertyMask));
         eResult pass = eResult.Ok;
         // The mask 32 isolates bit 5 of the property mask. Any set value fails the test.
         uint bits = field.NumericValue & 32;

         if (bits != 0)
         {
            pass = eResult.Error;
         }

         field.Results.Add(new Result(eLevel.L2, "Blink Bit = 0", pass, ""));
      }

      private void Color_Space()
      {
         IField field = GetFirstFieldByType(typeof(ImageColourSpace));

         // Only colour space values 1 to 3 inclusive pass.
         field.Results.Add(AssertTest.InclusiveRange(
             eLevel.L2,
             "Color Space Value",
             field.NumericValue,
             1u,
             3u));
      }

      private void Full_Tests()
      {
         Yaw_Range();
         Pitch_Range();
         Roll_Range();
         Minimum_Width();
         Color_Space();
         Blink_Bit_Zero();
      }

      private eImageFormat GetRepresentationFormat()
      {
         IField field = GetFirstFieldByType(typeof(ImageDataType));
         // A value of 0 maps to JPEG and 1 to JPEG2000. Any other value yields Unknown, which the
         // compression algorithm test then compares against the header format.
         switch (field.NumericValue)
         {
            case 0:
               return eImageFormat.JPEG;
            case 1:
               return eImageFormat.JPEG2000;
            default:
               return eImageFormat.Unknown;
         }
      }

      private void Height_Width_Relation()
      {
         IField width = GetFirstFieldByType(typeof(Width));
         IField height = GetFirstFieldByType(typeof(Height));
         // For example, a width of 240 gives 240 / 0.75 = 320, so the height must be exactly 320
         // after rounding.
         uint relation = Round(width.NumericValue / 0.75);

         height.Results.Add(AssertTest.Equal(
             eLevel.L2,
             "Height = Width / 0.75",
             height.NumericValue,
             relation));
      }

      private void HorizontalPosition_Inbounds()
      {
         IField width = GetFirstFieldByType(typeof(Width));
         foreach (FeaturePointBlock featurePoint in FeaturePoints)
         {
            IField point = featurePoint.GetFirstFieldByType(typeof(HorizontalPosition_X));

            // The comparison is strict, so an X equal to the width fails. Valid coordinates run
            // from 0 to width - 1.
            point.Results.Add(AssertTest.LessThan(
                eLevel.L2,
                "Horizontal Position (X Coord.) Within Image Width",
                point.NumericValue,
                width.NumericValue));
         }
      }

      private void Image_Format_Tests()
      {
         IField image = GetFirstFieldBySpecial(eSpecial.Image);
         // Without an image field there is nothing to check the format of, so no result is added.
         if (image == null)
         {
            return;
         }

         image.Results.AddRange(FormattedImage.Test(false));
      }

      private void Left_Eye_X_Position()
      {
         IField width = GetFirstFieldByType(typeof(Width));
         foreach (FeaturePointBlock featurePoint in FeaturePoints)
         {
            IField type = featurePoint.GetFirstFieldByType(typeof(FeaturePointCode));
            // Only points whose type is 193 are checked here; 194 is checked by the right eye
            // tests.
            if (type.NumericValue != 193)
            {
               continue;
            }

            IField point = featurePoint.GetFirstFieldByType(typeof(HorizontalPosition_X));
            // The left eye must sit at 5/8 of the width. For example, a width of 240 gives 150.
            uint relation = Round(0.625 * width.NumericValue);

            point.Results.Add(AssertTest.Equal(
                eLevel.L2,
                "Second (Left) Eye X Position",
                point.NumericValue,
                relation));
         }
      }

      private void Left_Eye_Y_Position()
      {
         IField height = GetFirstFieldByType(typeof(Height));
         foreach (FeaturePointBlock featurePoint in FeaturePoints)
         {
            IField type = featurePoint.GetFirstFieldByType(typeof(FeaturePointCode));
            if (type.NumericValue != 193)
            {
               continue;
            }

            IField point = featurePoint.GetFirstFieldByType(typeof(VerticalPosition_Y));
            // The eye row is at 60% of the height. For example, a height of 320 gives 192.
            uint relation = Round(0.6 * height.NumericValue);

            point.Results.Add(AssertTest.Equal(
                eLevel.L2,
                "Second (Left) Eye Y Position",
                point.NumericValue,
                relation));
         }
      }

      private void Minimum_Width()
      {
         IField width = GetFirstFieldByType(typeof(Width));

         // The width must be at least 240.
         width.Results.Add(AssertTest.GreaterThanEqual(
            eLevel.L2,
            "Width Value",
             width.NumericValue,
             240u));
      }

      public override void SetupAvailableFields()
      {
         // Same order as Parse; a template holds no feature points.
         AvailableFields.Clear();
         AvailableFields.Add(new FacialRecordDataLength());
         AvailableFields.Add(new NumberOfFeaturePoints());
         AvailableFields.Add(new Gender());
         AvailableFields.Add(new EyeColour());
         AvailableFields.Add(new HairColour());
         AvailableFields.Add(new PropertyMask());
         AvailableFields.Add(new Expression());
         AvailableFields.Add(new PoseAngle_Yaw());
         AvailableFields.Add(new PoseAngle_Pitch());
         AvailableFields.Add(new PoseAngle_Roll());
         AvailableFields.Add(new PoseAngleUncertainty_Yaw());
         AvailableFields.Add(new PoseAngleUncertainty_Pitch());
         AvailableFields.Add(new PoseAngleUncertainty_Roll());
         AvailableFields.Add(new FaceImageType());
         AvailableFields.Add(new ImageDataType());
         AvailableFields.Add(new Width());
         AvailableFields.Add(new Height());
         AvailableFields.Add(new ImageColourSpace());
         AvailableFields.Add(new SourceType());
         AvailableFields.Add(new DeviceType());
         AvailableFields.Add(new Quality());
         AvailableFields.Add(new ImageData());
      }

      public override void AddXmlElements(XDocument doc, XElement root)
      {
      }

      public override void Parse(byte[] data, ulong index)
      {
         // Each field is read at index + Length, and Length grows with every field and feature
         // point added, so the order of the adds below is the byte order of the record and must
         // not change.
         FacialRecordDataLength facialRecordDataLength = new FacialRecordDataLength(data, index + Length);
         Fields.Add(facialRecordDataLength);
         NumberOfFeaturePoints numberOfFeaturePoints = new NumberOfFeaturePoints(data, index + Length);
         Fields.Add(numberOfFeaturePoints);
         Fields.Add(new Gender(data, index + Length));
         Fields.Add(new EyeColour(data, index + Length));
         Fields.Add(new HairColour(data, index + Length));
         Fields.Add(new PropertyMask(data, index + Length));
         Fields.Add(new Expression(data, index + Length));
         Fields.Add(new PoseAngle_Yaw(data, index + Length));
         Fields.Add(new PoseAngle_Pitch(data, index + Length));
         Fields.Add(new PoseAngle_Roll(data, index + Length));
         Fields.Add(new PoseAngleUncertainty_Yaw(data, index + Length));
         Fields.Add(new PoseAngleUncertainty_Pitch(data, index + Length));
         Fields.Add(new PoseAngleUncertainty_Roll(data, index + Length));
         // The feature point blocks sit between the pose angle uncertainties and the image
         // information in the byte stream. They must be added here so Length moves past them
         // before FaceImageType is read.
         for (int i = 0; i < numberOfFeaturePoints.NumericValue; i++)
         {
            FeaturePoints.Add(new FeaturePointBlock(data, index + Length));
         }
         Fields.Add(new FaceImageType(data, index + Length));
         Fields.Add(new ImageDataType(data, index + Length));
         Fields.Add(new Width(data, index + Length));
         Fields.Add(new Height(data, index + Length));
         Fields.Add(new ImageColourSpace(data, index + Length));
         Fields.Add(new SourceType(data, index + Length));
         Fields.Add(new DeviceType(data, index + Length));
         Fields.Add(new Quality(data, index + Length));
         ulong headerLength =
               (20           /* General Facial Information, this value should not change per standard */
                  +((ulong)numberOfFeaturePoints.NumericValue * 8)            /* Feature Point Block, this value should not change per standard */
                  +12);            /* Facial Image information, this value should not change per standard */
         // Whatever the record length declares beyond the header is taken as image bytes. For
         // example, 1048 - 48 = 1000. A declared length at or below the header gives 0 rather than
         // wrapping the unsigned subtraction.
         ulong declaredImageLength = facialRecordDataLength.NumericValue > headerLength
            ? facialRecordDataLength.NumericValue - headerLength
            : 0;
         ulong imageStart = index + Length;
         ulong remaining = (ulong)data.LongLength > imageStart ? (ulong)data.LongLength - imageStart : 0;
         // The image length is clamped to the bytes actually left in the buffer, so a record
         // declaring more than the data holds cannot read past its end.
         uint imageRecordLength = (uint)System.Math.Min(declaredImageLength, remaining);
         Fields.Add(new ImageData(data, index + Length, imageRecordLength));
      }

      private void Pitch_Range()
      {
         IField field = GetFirstFieldByType(typeof(PoseAngle_Pitch));

         // The inclusive range 0 to 5 is applied to the raw stored value.
         field.Results.Add(AssertTest.InclusiveRange(
            eLevel.L2,
            "Pitch Value",
             field.NumericValue,
             0u,
             5u));
      }

      private void Right_Eye_X_Position()
      {
         IField width = GetFirstFieldByType(typeof(Width));
         foreach (FeaturePointBlock featurePoint in FeaturePoints)
         {
            IField type = featurePoint.GetFirstFieldByType(typeof(FeaturePointCode));
            if (type.NumericValue != 194)
            {
               continue;
            }

            IField point = featurePoint.GetFirstFieldByType(typeof(HorizontalPosition_X));
            // The right eye must sit at 3/8 of the width. For example, a width of 240 gives 90.
            uint relation = Round(0.375 * width.NumericValue);

            point.Results.Add(AssertTest.Equal(
                eLevel.L2,
                "First (Right) Eye X Position",
                point.NumericValue,
                relation));
         }
      }

      private void Right_Eye_Y_Position()
      {
         IField height = GetFirstFieldByType(typeof(Height));
         foreach (FeaturePointBlock featurePoint in FeaturePoints)
         {
            IField type = featurePoint.GetFirstFieldByType(typeof(FeaturePointCode));
            if (type.NumericValue != 194)
            {
               continue;
            }

            IField point = featurePoint.GetFirstFieldByType(typeof(VerticalPosition_Y));
            uint relation = Round(0.6 * height.NumericValue);

            point.Results.Add(AssertTest.Equal(
                eLevel.L2,
                "First (Right) Eye Y Position",
                point.NumericValue,
                relation));
         }
      }

      private void Roll_Range()
      {
         IField field = GetFirstFieldByType(typeof(PoseAngle_Roll));

         // The inclusive range 0 to 8 is applied to the raw stored value.
         field.Results.Add(AssertTest.InclusiveRange(
            eLevel.L2,
            "Roll Value",
             field.NumericValue,
             0u,
             8u));
      }

      /// <summary>
      /// Midpoints round away from zero, so 0.5 goes up. For example, 0.375 * 481 = 180.375 gives
      /// 180, and 0.6 * 321 = 192.6 gives 193.
      /// </summary>
      private static uint Round(double value) => (uint)System.Math.Round(value, System.MidpointRounding.AwayFromZero);

      public override void Test()
      {
         // Base and feature point tests run first, so the results added below land after them.
         base.Test();
         foreach (FeaturePointBlock featurePoint in FeaturePoints)
         {
            featurePoint.Test();
         }
         Image_Format_Tests();
         HorizontalPosition_Inbounds();
         VerticalPosition_Inbounds();
         CompressionAlgorithm_MatchesImage();
         RepresentationLength_Expected();
         IField field = GetFirstFieldByType(typeof(FaceImageType));
         // Field 23 is the face image type. Values 0, 1 and 2 select the basic, full and token
         // test sets, and any other value runs no type-specific tests.
         switch (field.NumericValue)
         {
         case 0:
            Basic_Tests();
            break;
         case 1:
            Full_Tests();
            break;
         case 2:
            Token_Tests();
            break;
         }
      }

      private void Token_Tests()
      {
         Yaw_Range();
         Pitch_Range();
         Roll_Range();
         Minimum_Width();
         Height_Width_Relation();
         Color_Space();
         Blink_Bit_Zero();

         // Token images also fix the eye positions, which the full set does not check.
         Right_Eye_X_Position();
         Right_Eye_Y_Position();
         Left_Eye_X_Position();
         Left_Eye_Y_Position();
      }

      public override string ToString()
      {
         StringBuilder sb = new StringBuilder();

         sb.AppendLine("Begin Representation");
         sb.AppendLine();
         sb.Append(Formatting.Tab);
         sb.AppendLine(string.Format("Results ({0}):", Results.Count));
         foreach (Result result in Results)
         {
            sb.Append(Formatting.Tab);
            sb.AppendLine(string.Format("• {0}", result));
         }
         sb.AppendLine();
         // The first 13 fields are those parsed before the feature points. ToString relies on the
         // Parse order to print them apart from the 9 image information fields that follow.
         for (int i = 0; i < 13; i++)
         {
            Field field = Fields[i];
            sb.AppendLine(field.ToString());
         }
         sb.AppendLine();
         foreach (FeaturePointBlock featurePoint in FeaturePoints)
         {
            sb.AppendLine(featurePoint.ToString());
         }
         sb.AppendLine();

         // Fields 13 to 21 are the nine image information fields, FaceImageType through ImageData,
         // in Parse order.
         for (int i = 13; i < 13 + 9; i++)
         {
            Field field = Fields[i];
            sb.AppendLine(field.ToString());
         }
         sb.AppendLine("End Representation");

         return sb.ToString();
      }

      private void VerticalPosition_Inbounds()
      {
         IField height = GetFirstFieldByType(typeof(Height));
         foreach (FeaturePointBlock featurePoint in FeaturePoints)
         {
            IField point = featurePoint.GetFirstFieldByType(typeof(VerticalPosition_Y));

            // The comparison is strict, so a Y equal to the height fails.
            point.Results.Add(AssertTest.LessThan(
                eLevel.L2,
                "Vertical Position (Y Coord.) Within Image Height",
                point.NumericValue,
                height.NumericValue));
         }
      }

      private void Yaw_Range()
      {
         IField field = GetFirstFieldByType(typeof(PoseAngle_Yaw));

         // The inclusive range 0 to 5 is applied to the raw stored value.
         field.Results.Add(AssertTest.InclusiveRange(
            eLevel.L2,
            "Yaw Value",
             field.NumericValue,
             0u,
             5u));
      }

      private void RepresentationLength_Expected()
      {
         //Check if expected Data Section length matches the value in this Representation    
         IField dataLength = GetFirstFieldBySpecial(eSpecial.RepresentationLength);
         // 32 is the 20-byte facial information block plus the 12-byte image information block.
         // For example, 3 points and a 5000-byte image give 32 + 24 + 5000 = 5056.
         ulong realLength = 32;
         uint NumberOfPoints = GetFirstFieldByType(typeof(NumberOfFeaturePoints)).NumericValue;
         IField image = GetFirstFieldBySpecial(eSpecial.Image);
         realLength += 8 * NumberOfPoints;
         realLength += image.Length;

         dataLength.Results.Add(AssertTest.Equal(eLevel.L2,
            "Expected Representation Length",
             dataLength.NumericValue,
             realLength));
      }
   }
}
