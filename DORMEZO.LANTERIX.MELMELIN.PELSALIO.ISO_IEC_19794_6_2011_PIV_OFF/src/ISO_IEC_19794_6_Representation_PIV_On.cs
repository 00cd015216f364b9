/*
 * Reads an iris image representation from a byte buffer into an ordered list of typed fields, then
 * checks the parsed values against each other. The checks in Test read fields that Parse adds,
 * locating them by field number or by special role, so Parse is expected to run first. Test runs
 * the base representation checks, then adds each result either to the representation's own Results
 * or to the Results of the field being checked. Examples are iris-center bounds against image
 * width and height, the stated lengths, bit depth and image format.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using BaseFields = DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011.Fields.Representation;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_OFF {

    /// <summary>
    /// XmlSerializer needs every concrete field type declared here to serialize the field list
    /// polymorphically, so a new field type added in Parse must also be listed.
    /// </summary>
    [XmlInclude(typeof(BaseFields.CaptureDeviceTechID))]
    [XmlInclude(typeof(BaseFields.Range))]
    [XmlInclude(typeof(IrisCenterLargestX))]
    [XmlInclude(typeof(IrisCenterSmallestY))]
    [XmlInclude(typeof(IrisCenterLargestY))]
    [XmlInclude(typeof(IrisDiameterSmallest))]
    [XmlInclude(typeof(IrisDiameterLargest))]
    [XmlInclude(typeof(BitDepth))]
    [XmlInclude(typeof(BaseFields.ImageData))]
    [XmlInclude(typeof(RollAngleUncertainty))]
    [XmlInclude(typeof(IrisCenterSmallestX))]
    [XmlInclude(typeof(ImageHeight))]
    [XmlInclude(typeof(BaseFields.RepresentationLength))]
    [XmlInclude(typeof(CaptureDateTime))]
    [XmlInclude(typeof(BaseFields.CaptureDeviceTypeID))]
    [XmlInclude(typeof(BaseFields.QualityBlock))]
    [XmlInclude(typeof(RepresentationNumber))]
    [XmlInclude(typeof(ImageWidth))]
    [XmlInclude(typeof(BaseFields.CaptureDeviceVendorID))]
    [XmlInclude(typeof(ImageDataLength))]
    [XmlInclude(typeof(Fields.Representation.EyeLabel))]
    [XmlInclude(typeof(RollAngleOfEye))]
    [XmlInclude(typeof(ImageType))]
    [XmlInclude(typeof(ImageFormat))]
    [XmlInclude(typeof(IrisImagePropertyBit))]
    public class ISO_IEC_19794_6_Representation_PIV_On : Representation
        {
        /// <summary>
        /// Read from field number 13 in the parsed list rather than stored separately, so it
        /// reflects whatever Parse read.
        /// </summary>
        public override uint RepresentationNumber 
            {
            get 
                {
                return GetFirstFieldByNumber(13u).NumericValue;
                }
            }
        /// <summary>
        /// Applies only when field 16 holds 2; for any other value no result is added.
        /// Raw_Is_8_Bits performs the same comparison with an unsigned 8 and also adds its result
        /// to the depth field.
        /// </summary>
        private void Bit_Depth () 
            {
            IField format = GetFirstFieldByNumber(16u);
            if (format.NumericValue != 2) 
                {
                return;
                }

            IField depth = GetFirstFieldByNumber(20u);
            depth.Results.Add(AssertTest.Equal(eLevel.EBTS2, "Raw Image Has Pixel Depth of 8", depth.NumericValue, 8));
            }
        /// <summary>
        /// Compares the inherited ImageFormat with the format derived from field 16 by
        /// GetRepresentationFormat. For example, a field 16 value of 10 expects lossless JPEG 2000.
        /// The result is attached to the image data field.
        /// </summary>
        private void CompressionAlgorithm_MatchesImage () 
            {
            eImageFormat repesentationFormat = GetRepresentationFormat();
            IField imageData = GetFirstFieldBySpecial(eSpecial.ImageData);
            imageData.Results.Add (AssertTest.Equal (eLevel.EBTS2, "Image CGA Matches General Header CGA", ImageFormat, repesentationFormat));
            }
        private eImageFormat GetRepresentationFormat () 
            {
            IField format = GetFirstFieldByNumber(16u);
            // Only 10 and 14 map to a concrete format. Any other value, including the 2 that
            // Bit_Depth and Raw_Is_8_Bits test for, yields Unspecified.
            switch (format.NumericValue)
                {
                case 10u:
                    return eImageFormat.IntegerImageLosslessCompressionISOJPEG2000;

                case 14u:
                    return eImageFormat.IntegerImageInISOJPEG2000;
               
                default:
                    return eImageFormat.Unspecified;
                }
            }
        private void Image_Format_Tests () 
            {
            IField image = GetFirstFieldBySpecial(eSpecial.ImageData);
            // With no image data field there is nothing to test, so the check is skipped instead
            // of adding a failing result.
            if (image == null)
                {
                return;
                }
            image.Results.AddRange(FormattedImage.Test(false));
            }
        /// <summary>
        /// Compares the value stored in field 30 with the byte length of field 31. The result is
        /// returned for Test to add to the representation's Results, not to either field.
        /// </summary>
        private Result ImageLength () 
            {
            IField imageLength = GetFirstFieldByNumber(30u);
            IField imageData = GetFirstFieldByNumber(31u);
            return (AssertTest.Equal(eLevel.EBTS2, "Image Length = Image.Length", imageLength.NumericValue, imageData.Length));
            }
        private void Largest_X () 
            {
            IField max = GetFirstFieldByNumber(18u);
            IField value = GetFirstFieldByNumber(25u);
            // LessThan receives the center coordinate first and the bound from field 18 second.
            // The result is attached to field 25 itself.
            value.Results.Add(AssertTest.LessThan(eLevel.EBTS2, "Largest X vs. Image Width", value.NumericValue, max.NumericValue));
            }
        private void Largest_Y () 
            {
            IField max = GetFirstFieldByNumber(19u);
            IField value = GetFirstFieldByNumber(27u);
            // Mirrors Largest_X on the vertical axis: field 27 is bounded by field 19, labelled as
            // image height.
            value.Results.Add(AssertTest.LessThan(eLevel.EBTS2, "Largest Y vs. Image Height", value.NumericValue, max.NumericValue));
            }
        /// <summary>
        /// Each field is constructed from the same buffer at index + Length, evaluated afresh for
        /// every line, and appended in this order. Test later finds these fields by number, and the
        /// XmlInclude list must cover each type added here.
        /// </summary>
        public override void Parse (byte[] data, uint index)
            {
            Fields.Add(new BaseFields.RepresentationLength (data, index + Length));
            Fields.Add(new CaptureDateTime(data, index + Length));
            Fields.Add(new BaseFields.CaptureDeviceTechID(data, index + Length));
            Fields.Add(new BaseFields.CaptureDeviceVendorID(data, index + Length));
            Fields.Add(new BaseFields.CaptureDeviceTypeID(data, index + Length));
            Fields.Add(new BaseFields.QualityBlock(data, index + Length));
            Fields.Add(new RepresentationNumber(data, index + Length));
            Fields.Add(new EyeLabel(data, index + Length));
            Fields.Add(new ImageType(data, index + Length));
            Fields.Add(new ImageFormat(data, index + Length));
            Fields.Add(new IrisImagePropertyBit(data, index + Length));
            Fields.Add(new ImageWidth(data, index + Length));
            Fields.Add(new ImageHeight(data, index + Length));
            Fields.Add(new BitDepth(data, index + Length));
            Fields.Add(new BaseFields.Range(data, index + Length));
            Fields.Add(new RollAngleOfEye (data, index + Length));
            Fields.Add(new RollAngleUncertainty (data, index + Length));
            Fields.Add(new IrisCenterSmallestX (data, index + Length));
            Fields.Add(new IrisCenterLargestX (data, index + Length));
            Fields.Add(new IrisCenterSmallestY (data, index + Length));
            Fields.Add(new IrisCenterLargestY (data, index + Length));
            Fields.Add(new IrisDiameterSmallest (data, index + Length));
            Fields.Add(new IrisDiameterLargest (data, index + Length));


            // Kept in a local so that its NumericValue can tell ImageData how many bytes to read.
            ImageDataLength length = new ImageDataLength (data, index + Length);
            Fields.Add(length);
            Fields.Add(new BaseFields.ImageData (data, index + Length, length.NumericValue));
            }
        private void Raw_Is_8_Bits () 
            {
            IField type = GetFirstFieldByNumber(16u);
            IField depth = GetFirstFieldByNumber(20u);
            if (type.NumericValue != 2)
                {
                return;
                }
            depth.Results.Add(AssertTest.Equal(eLevel.EBTS2, "Raw Image Has Bit Depth of 8", depth.NumericValue, 8u));
            }
        private Result RepresentationLengthExpected () 
            {
            IField length = GetFirstFieldByNumber(7u);
            // Expected length is 52, plus one less than field 12's length, plus field 31's length.
            // For example, a field 12 of length 1 and 1000 image bytes gives 52 + 0 + 1000 = 1052.
            uint current = 52;
            IField numberOfBands = GetFirstFieldByNumber(12u);
            current+=(numberOfBands.Length - 1);            
            IField imageData = GetFirstFieldByNumber(31u);
            current+=imageData.Length;
            // A mismatch reports both the specified and the computed value in the message, e.g.
            // "Specified Value 1050 != Expected Value 1052".
            if (length.NumericValue != current)
                {
                return new Result(eLevel.EBTS2, "Representation Length Expected", eResult.FAIL, String.Format("Specified Value {0} != Expected Value {1}", length.NumericValue, current));
                }
            // A match yields an INFO result with an empty message rather than a pass result.
            return new Result(eLevel.EBTS2, "Representation Length Expected", eResult.INFO, ""); 
            }
        private void Smallest_X () 
            {
            IField max = GetFirstFieldByNumber(18u);
            IField value = GetFirstFieldByNumber(24u);
            // Same pattern as Largest_X, applied to field 24. The Y checks use field 19 as the
            // bound instead of field 18.
            value.Results.Add(AssertTest.LessThan(eLevel.EBTS2, "Smallest X vs. Image Width", value.NumericValue, max.NumericValue));
            }
        private void Smallest_Y () 
            {
            IField max = GetFirstFieldByNumber(19u);
            IField value = GetFirstFieldByNumber(26u);
            value.Results.Add(AssertTest.LessThan(eLevel.EBTS2, "Smallest Y vs. Image Height", value.NumericValue, max.NumericValue));
            }
        public override void Test () 
            {
            // Base checks run first, so their results precede the ones added below.
            base.Test();

            // Only these two checks return a Result for the representation's list. The calls after
            // them attach their results to individual fields.
            Results.Add(RepresentationLengthExpected());
            Results.Add(ImageLength());
            Smallest_X ();
            Largest_X ();
            Smallest_Y ();
            Largest_Y ();
            Bit_Depth ();
            Image_Format_Tests ();
            VGA_Size ();
            Raw_Is_8_Bits ();
            CompressionAlgorithm_MatchesImage ();
            }
        private void VGA_Size () 
            {
            // Dimensions are required to be 640 by 480 only when field 15 holds 2. Each comparison
            // is recorded on the width or height field itself, so both are checked even if one
            // fails.
            IField type = GetFirstFieldByNumber (15u);
            if (type.NumericValue != 2) 
                {
                return;
                }
            IField width = GetFirstFieldByNumber (18u);
            IField height = GetFirstFieldByNumber (19u);
            width.Results.Add (AssertTest.Equal (eLevel.EBTS2, "VGA Dimensions are 640x480", width.NumericValue, 640u));
            height.Results.Add (AssertTest.Equal (eLevel.EBTS2, "VGA Dimensions are 640x480", height.NumericValue, 480u));
            }
        }
    }
